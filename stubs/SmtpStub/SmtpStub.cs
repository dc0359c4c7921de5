// Stand-in for the mail server: an SMTP server on the SmtpServer package that listens on localhost,
// offers STARTTLS with a self-signed certificate for localhost, requires a login after TLS for one
// account and prints each message that it accepts.
namespace SmtpStub
{
  using System;
  using System.Buffers;
  using System.IO;
  using System.Net;
  using System.Security.Cryptography;
  using System.Security.Cryptography.X509Certificates;
  using System.Text;
  using System.Threading;
  using System.Threading.Tasks;
  using SmtpServer;
  using SmtpServer.Authentication;
  using SmtpServer.ComponentModel;
  using SmtpServer.Protocol;
  using SmtpServer.Storage;

  public class Stub : IMessageStore
  {
    public static X509Certificate2 Certificate;
    public static string LastMessage;
    public static string LastUser;

    /// <summary>
    /// Arguments: PORT USER PASSWORD CERTFILE; the certificate is written to CERTFILE as PEM.
    /// </summary>
    public static Task Main(string[] args)
    {
      var request = new CertificateRequest("CN=localhost", RSA.Create(2048), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
      var names = new SubjectAlternativeNameBuilder();
      names.AddDnsName("localhost");
      request.CertificateExtensions.Add(names.Build());
      Certificate = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(1));
      File.WriteAllText(args[3], Certificate.ExportCertificatePem());
      var options = new SmtpServerOptionsBuilder().ServerName("localhost")
        .Endpoint(e => e.Endpoint(new IPEndPoint(IPAddress.Loopback, int.Parse(args[0]))).Certificate(Certificate)
          .AllowUnsecureAuthentication(false).AuthenticationRequired())
        .Build();
      var services = new ServiceProvider();
      services.Add(new Stub());
      services.Add(new DelegatingUserAuthenticator((user, password) =>
      {
        LastUser = user;
        return user == args[1] && password == args[2];
      }));
      return new SmtpServer(options, services).StartAsync(CancellationToken.None);
    }

    public Task<SmtpResponse> SaveAsync(ISessionContext context, IMessageTransaction transaction, ReadOnlySequence<byte> buffer, CancellationToken cancellationToken)
    {
      LastMessage = Encoding.UTF8.GetString(buffer);
      Console.WriteLine(LastMessage);
      return Task.FromResult(SmtpResponse.Ok);
    }
  }
}
