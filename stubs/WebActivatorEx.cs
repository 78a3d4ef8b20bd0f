// Stand-in for WebActivatorEx, which NuGet does not serve here: ASP.NET runs Run before the
// application starts; it calls each PreApplicationStartMethod of this assembly, and each
// ApplicationShutdownMethod when the application's domain unloads.
using System;
using System.Reflection;

[assembly: System.Web.PreApplicationStartMethod(typeof(WebActivatorEx.ActivationManager), "Run")]

namespace WebActivatorEx
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class PreApplicationStartMethodAttribute : Attribute
    {
        public readonly Type Type;
        public readonly string Method;

        public PreApplicationStartMethodAttribute(Type type, string method)
        {
            Type = type;
            Method = method;
        }

        public void Invoke()
        {
            Type.GetMethod(Method).Invoke(null, null);
        }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class ApplicationShutdownMethodAttribute : PreApplicationStartMethodAttribute
    {
        public ApplicationShutdownMethodAttribute(Type type, string method) : base(type, method) { }
    }

    public static class ActivationManager
    {
        public static void Run()
        {
            var assembly = typeof(ActivationManager).Assembly;
            // Only this assembly is scanned here, unlike WebActivatorEx, which also searches the
            // other assemblies in the bin folder.
            foreach (var start in assembly.GetCustomAttributes<PreApplicationStartMethodAttribute>())
            {
                if (start is ApplicationShutdownMethodAttribute)
                {
                    AppDomain.CurrentDomain.DomainUnload += (sender, e) => start.Invoke();
                }
                else
                {
                    start.Invoke();
                }
            }
        }
    }
}
