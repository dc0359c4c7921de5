#:project ../src/CSharpSMTPSSLMailSender/CSharpSMTPSSLMailSender.csproj
// Does what a COM client does: creates SMTPCSharp as ISMTPMail, connects, sends and prints the
// result code. Arguments: HOST PORT USER PASSWORD FROM TO SUBJECT BODY.
CSharpSMTPSSLMailSender.ISMTPMail mail = new CSharpSMTPSSLMailSender.SMTPCSharp();
mail.ConnectMail(args[0], int.Parse(args[1]), args[2], args[3]);
System.Console.WriteLine(mail.SendMail(args[4], args[5], args[6], args[7]));
