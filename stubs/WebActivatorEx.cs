// Stand-in for the WebActivatorEx package (not served here): runs the start methods that assemblies
// name before the application starts (through ASP.NET's own PreApplicationStartMethod) and the
// shutdown methods when the application domain unloads.
using System;
using System.Linq;
using System.Web.Compilation;

[assembly: System.Web.PreApplicationStartMethod(typeof(WebActivatorEx.ActivationManager), "Run")]

namespace WebActivatorEx
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class PreApplicationStartMethodAttribute : Attribute
    {
        public PreApplicationStartMethodAttribute(Type type, string methodName) { Type = type; MethodName = methodName; }
        public Type Type { get; private set; }
        public string MethodName { get; private set; }
        public void InvokeMethod() { Type.GetMethod(MethodName).Invoke(null, null); }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class ApplicationShutdownMethodAttribute : PreApplicationStartMethodAttribute
    {
        public ApplicationShutdownMethodAttribute(Type type, string methodName) : base(type, methodName) { }
    }

    public static class ActivationManager
    {
        public static void Run()
        {
            var attributes = BuildManager.GetReferencedAssemblies().Cast<System.Reflection.Assembly>()
                .SelectMany(a => a.GetCustomAttributes(typeof(PreApplicationStartMethodAttribute), false))
                .Cast<PreApplicationStartMethodAttribute>().ToList();
            // Start methods run in the order the assemblies list them; WebActivatorEx sorts them
            // by each attribute's Order.
            foreach (var a in attributes.Where(a => !(a is ApplicationShutdownMethodAttribute))) a.InvokeMethod();
            AppDomain.CurrentDomain.DomainUnload += (s, e) =>
            {
                foreach (var a in attributes.OfType<ApplicationShutdownMethodAttribute>()) a.InvokeMethod();
            };
        }
    }
}
