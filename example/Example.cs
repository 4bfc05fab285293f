/*
 * Reads the JSON file named by the first argument as HowMySsl, then prints and logs its
 * tls_version; any failure is printed and logged instead.
 */
#:project ../src/VelsaBex.csproj
#:property Nullable=disable
#:property PublishAot=false
using System.Runtime.Serialization.Json;
using VelsaBex;

try
{
    using var resposta = File.OpenRead(args[0]);
    var ssl = (HowMySsl)new DataContractJsonSerializer(typeof(HowMySsl)).ReadObject(resposta);
    var linha = "tls_version: " + ssl.tls_version;
    Console.WriteLine(linha);
    LogHelper.Logar(linha);
}
catch (Exception ex)
{
    Console.WriteLine(ex.Message);
    LogHelper.Logar(ex);
}
