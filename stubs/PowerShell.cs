// Stand-in for Windows PowerShell and its printer cmdlets (System.Management.Automation), which
// only Windows has. Commands run in process over one in-memory list of installed printers; as in
// PowerShell, commands and parameters are matched case-insensitively, and a failing command leaves
// an error record rather than throwing.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace System.Management.Automation
{
    /// <summary>
    /// The printers installed on this machine, by name, as the print spooler keeps them.
    /// </summary>
    public static class InstalledPrinters
    {
        public static readonly List<string> Names = new List<string>();
    }

    public class ErrorRecord
    {
        public Exception Exception { get; }
        public ErrorRecord(Exception exception)
        {
            Exception = exception;
        }
    }

    public class PSDataStreams
    {
        public List<ErrorRecord> Error { get; } = new List<ErrorRecord>();
    }

    public class PowerShell : IDisposable
    {
        private string _command;
        private readonly Dictionary<string, string> _parameters = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public PSDataStreams Streams { get; } = new PSDataStreams();
        public bool HadErrors => Streams.Error.Count > 0;

        public static PowerShell Create() => new PowerShell();

        public PowerShell AddCommand(string cmdlet)
        {
            _command = cmdlet;
            return this;
        }

        public PowerShell AddParameter(string parameterName, object value)
        {
            // The value is kept only as its string, unlike PowerShell, which binds the object
            // itself; a null value is stored as null and later counts as missing.
            _parameters[parameterName] = value?.ToString();
            return this;
        }

        public Collection<object> Invoke()
        {
            try
            {
                lock (InstalledPrinters.Names)
                {
                    switch (_command.ToLowerInvariant())
                    {
                        case "set-executionpolicy":
                            // Only checks that an ExecutionPolicy argument is given; no policy is
                            // changed, unlike PowerShell's Set-ExecutionPolicy.
                            Parameter("ExecutionPolicy");
                            break;
                        case "add-printer":
                            var host = new Uri(Parameter("IppURL")).Host;
                            if (Installed(host))
                                throw new InvalidOperationException("The printer " + host + " is already installed.");
                            InstalledPrinters.Names.Add(host);
                            break;
                        case "rename-printer":
                            var newName = Parameter("NewName");
                            if (Installed(newName))
                                throw new InvalidOperationException("The printer " + newName + " is already installed.");
                            InstalledPrinters.Names[InstalledIndex(Parameter("Name"))] = newName;
                            break;
                        case "remove-printer":
                            InstalledPrinters.Names.RemoveAt(InstalledIndex(Parameter("Name")));
                            break;
                        default:
                            throw new InvalidOperationException("The term '" + _command + "' is not recognized as the name of a cmdlet.");
                    }
                }
            }
            catch (Exception ex)
            {
                Streams.Error.Add(new ErrorRecord(ex));
            }
            return new Collection<object>();
        }

        private string Parameter(string name)
        {
            if (!_parameters.TryGetValue(name, out var value) || string.IsNullOrEmpty(value))
                throw new ArgumentException("Missing an argument for parameter '" + name + "'.", name);
            return value;
        }

        /// <summary>
        /// Commands run in process here, so there is no runspace to release.
        /// </summary>
        public void Dispose()
        {
        }

        private static bool Installed(string name) => InstalledPrinters.Names.Any(x => string.Equals(x, name, StringComparison.OrdinalIgnoreCase));

        private static int InstalledIndex(string name)
        {
            var index = InstalledPrinters.Names.FindIndex(x => string.Equals(x, name, StringComparison.OrdinalIgnoreCase));
            if (index < 0)
                throw new InvalidOperationException("No printer with the name " + name + " is installed.");
            return index;
        }
    }
}
