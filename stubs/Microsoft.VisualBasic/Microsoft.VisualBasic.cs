// Stand-in for .NET Framework's Microsoft.VisualBasic assembly, which Debian's Mono lacks:
// only the members that FixIntelHex uses.
using System;
using System.Reflection;

namespace Microsoft.VisualBasic
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class HideModuleNameAttribute : Attribute
    {
    }
}

namespace Microsoft.VisualBasic.CompilerServices
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class DesignerGeneratedAttribute : Attribute
    {
    }
}

namespace Microsoft.VisualBasic.Devices
{
    public class Computer
    {
    }
}

namespace Microsoft.VisualBasic.ApplicationServices
{
    /// <summary>
    /// Describes an assembly: its name, version and company.
    /// </summary>
    public class AssemblyInfo
    {
        private readonly Assembly _assembly;

        public AssemblyInfo(Assembly currentAssembly)
        {
            _assembly = currentAssembly;
        }

        public string AssemblyName
        {
            get { return _assembly.GetName().Name; }
        }

        public Version Version
        {
            get { return _assembly.GetName().Version; }
        }

        public string CompanyName
        {
            get
            {
                var attribute = (AssemblyCompanyAttribute)Attribute.GetCustomAttribute(_assembly, typeof(AssemblyCompanyAttribute));
                return attribute == null ? string.Empty : attribute.Company;
            }
        }
    }

    public class ApplicationBase
    {
        private AssemblyInfo _info;

        /// <summary>
        /// Describes the program's own assembly: the one that holds the application class.
        /// </summary>
        public AssemblyInfo Info
        {
            get
            {
                if (_info == null)
                {
                    _info = new AssemblyInfo(GetType().Assembly);
                }
                return _info;
            }
        }
    }

    public class ConsoleApplicationBase : ApplicationBase
    {
    }
}
