#:project ../src/VelsaBex.csproj
#:property Nullable=disable
#:property PublishAot=false
using System.Runtime.Serialization.Json;
using VelsaBex;

try
{
    using var resposta = File.OpenRead(args[0]);
    var ssl = (HowMySsl)new DataContractJsonSerializer(typeof(HowMySsl)).ReadObject(resposta);
    Console.WriteLine("tls_version: " + ssl.tls_version);
    LogHelper.Logar("tls_version: " + ssl.tls_version);
}
catch (Exception ex)
{
    Console.WriteLine(ex.Message);
    LogHelper.Logar(ex);
}
