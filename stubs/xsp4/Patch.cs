// Points xsp4.exe's Mono.Security.Protocol.Tls types at XspTls.dll (args: in, out)
using Mono.Cecil;

class Patch
{
    static void Main(string[] args)
    {
        var module = ModuleDefinition.ReadModule(args[0]);
        var tls = new AssemblyNameReference("XspTls", new System.Version(0, 0, 0, 0));
        module.AssemblyReferences.Add(tls);
        foreach (var type in module.GetTypeReferences())
        {
            if (type.Namespace == "Mono.Security.Protocol.Tls")
            {
                type.Scope = tls;
            }
        }
        module.Assembly.Name.PublicKey = new byte[0];
        module.Attributes &= ~ModuleAttributes.StrongNameSigned;
        module.Write(args[1]);
    }
}
