// Stand-in for WebActivatorEx (no registry here serves it): runs the methods that its attributes name,
// the start methods before the application starts, the shutdown methods when its AppDomain ends.
[assembly: System.Web.PreApplicationStartMethod(typeof(WebActivatorEx.ActivationManager), "Run")]

namespace WebActivatorEx
{
    using System;
    using System.Reflection;

    public class PreApplicationStartMethodAttribute : Attribute
    {
        public PreApplicationStartMethodAttribute(Type type, string methodName)
        {
            Method = type.GetMethod(methodName);
        }

        public MethodInfo Method { get; private set; }
    }

    public class ApplicationShutdownMethodAttribute : PreApplicationStartMethodAttribute
    {
        public ApplicationShutdownMethodAttribute(Type type, string methodName) : base(type, methodName)
        {
        }
    }

    public static class ActivationManager
    {
        public static void Run()
        {
            Invoke(typeof(PreApplicationStartMethodAttribute));
            AppDomain.CurrentDomain.DomainUnload += (sender, e) => Invoke(typeof(ApplicationShutdownMethodAttribute));
        }

        private static void Invoke(Type attributeType)
        {
            // Only this assembly's attributes are read, whereas WebActivatorEx scans every
            // application assembly.
            foreach (PreApplicationStartMethodAttribute attribute in typeof(ActivationManager).Assembly.GetCustomAttributes(attributeType, false))
            {
                if (attribute.GetType() == attributeType)
                {
                    attribute.Method.Invoke(null, null);
                }
            }
        }
    }
}
