/*
 * Checks what LogHelper writes to VelsaBex.log and how HowMySsl is deserialized. Each test runs in
 * its own new temporary working directory, so the log file starts out absent and each assertion
 * sees only what that test logged.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using Xunit;

namespace VelsaBex.Tests
{
    public class VelsaBexTests : IDisposable
    {
        /// <summary>
        /// Captured at construction so Dispose can restore the process-wide working directory that
        /// the temporary one replaced.
        /// </summary>
        private readonly string pastaAnterior = Directory.GetCurrentDirectory();

        public VelsaBexTests()
        {
            Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(pastaAnterior);
        }

        [Fact]
        public void LogarMensagemSeparaEntradasComLinhaEmBranco()
        {
            LogHelper.Logar("primeira");
            LogHelper.Logar("segunda");

            var linhas = File.ReadAllLines("VelsaBex.log");
            Assert.True(DateTime.TryParse(linhas[0], out _));
            Assert.Equal(new[] { "primeira", "", "segunda" }, new[] { linhas[1], linhas[2], linhas[4] });
        }

        [Fact]
        public void LogarExcecaoEscreveRelatorioComCausasAninhadas()
        {
            LogHelper.Logar(new Exception("fora", new ArgumentException("meio", new FormatException("dentro"))));

            var linhas = File.ReadAllLines("VelsaBex.log");
            Assert.StartsWith("System.Exception on ", linhas[1]);
            // Source and StackTrace are empty because the exception is built but never thrown.
            Assert.Equal(new[] { "Message: fora", "Source: ", "StackTrace: " }, linhas[2..5]);
            var causas = Array.FindAll(linhas, l => l.StartsWith("InnerException: "));
            // Each nested cause gets one line, outer first, so the outermost exception has no
            // InnerException line of its own.
            Assert.Equal(2, causas.Length);
            Assert.StartsWith("InnerException: System.ArgumentException: meio", causas[0]);
            Assert.StartsWith("InnerException: System.FormatException: dentro", causas[1]);
        }

        [Fact]
        public void LogarExcecaoNulaNaoEscreveNada()
        {
            LogHelper.Logar((Exception)null);

            // A null exception must not even create the log file.
            Assert.False(File.Exists("VelsaBex.log"));
        }

        [Fact]
        public void HowMySslLeTlsVersionDaResposta()
        {
            // The extra rating member shows that unknown fields do not stop tls_version from being
            // read.
            var json = Encoding.UTF8.GetBytes("{\"tls_version\":\"TLS 1.3\",\"rating\":\"Okay\"}");

            var resposta = (HowMySsl)new DataContractJsonSerializer(typeof(HowMySsl)).ReadObject(new MemoryStream(json));

            Assert.Equal("TLS 1.3", resposta.tls_version);
        }
    }
}
