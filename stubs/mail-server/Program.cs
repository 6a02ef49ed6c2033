// Stand-in for the mail server the game sends its crash report to (smtp.reports.example, port 587,
// STARTTLS, with a login): it offers STARTTLS with a certificate for smtp.reports.example, takes any
// login, and appends each message it receives (sender, recipients, subject, body) as one JSON line
// to a file. The certificate is made on the first start as smtp.reports.example.crt and .key in the
// working folder and kept; the machine trusts it once it is in the machine's certificate store.
// Point smtp.reports.example at this machine with an /etc/hosts entry (127.0.0.1 smtp.reports.example).
// Usage: mail-server [port, default 587] [file, default mail.log]
using System;
using System.Buffers;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using MimeKit;
using SmtpServer;
using SmtpServer.Authentication;
using SmtpServer.ComponentModel;
using SmtpServer.Mail;
using SmtpServer.Protocol;
using SmtpServer.Storage;

namespace MailServer
{
    public static class Program
    {
        private const string HOST = "smtp.reports.example";
        private static readonly JsonSerializerOptions JSON = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 587;
            string file = args.Length > 1 ? args[1] : "mail.log";

            ISmtpServerOptions options = new SmtpServerOptionsBuilder()
                .ServerName(HOST)
                .Endpoint(endpoint => endpoint.Port(port, false).Certificate(Certificate()))
                .Build();
            ServiceProvider services = new ServiceProvider();
            services.Add(new DelegatingUserAuthenticator((user, password) => Console.WriteLine("Login: " + user)));
            services.Add(new FileStore(file));
            Console.WriteLine("Listening on port " + port + ", storing to " + file);
            new SmtpServer.SmtpServer(options, services).StartAsync(CancellationToken.None).Wait();
        }

        /// <summary>The certificate for HOST: the one kept in the working folder, else a new one kept there.</summary>
        private static X509Certificate2 Certificate()
        {
            string crt = HOST + ".crt", key = HOST + ".key";
            if (!File.Exists(crt) || !File.Exists(key))
            {
                using (RSA rsa = RSA.Create(2048))
                {
                    CertificateRequest request = new CertificateRequest("CN=" + HOST, rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                    SubjectAlternativeNameBuilder names = new SubjectAlternativeNameBuilder();
                    names.AddDnsName(HOST);
                    request.CertificateExtensions.Add(names.Build());
                    request.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
                    using (X509Certificate2 made = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(10)))
                    {
                        File.WriteAllText(crt, made.ExportCertificatePem() + "\n");
                        File.WriteAllText(key, rsa.ExportPkcs8PrivateKeyPem() + "\n");
                    }
                }
                Console.WriteLine("Made " + crt + " and " + key);
            }
            return X509Certificate2.CreateFromPemFile(crt, key);
        }

        /// <summary>Appends each received message as one JSON line to the file.</summary>
        private class FileStore : MessageStore
        {
            private readonly string file;

            public FileStore(string file)
            {
                this.file = file;
            }

            public override Task<SmtpResponse> SaveAsync(ISessionContext context, IMessageTransaction transaction, ReadOnlySequence<byte> buffer, CancellationToken cancellationToken)
            {
                MimeMessage message = MimeMessage.Load(new MemoryStream(buffer.ToArray()));
                string line = JsonSerializer.Serialize(new
                {
                    from = transaction.From.AsAddress(),
                    to = transaction.To.Select(mailbox => mailbox.AsAddress()).ToArray(),
                    subject = message.Subject,
                    body = message.TextBody,
                }, JSON);
                lock (this)
                {
                    File.AppendAllText(file, line + "\n");
                }
                Console.WriteLine(line);
                return Task.FromResult(SmtpResponse.Ok);
            }
        }
    }
}
