/*
 * Adds, renames and removes printers by running PowerShell cmdlets on a thread-pool task. It also
 * keeps the registry values under the print PSA Association key that map a hardware id to an app
 * id. Renaming first lists printer device interfaces so the new name is unique. Creating an
 * association first deletes every value already pointing to that app id, so each app id keeps at
 * most one hardware id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using IppLib;
using Microsoft.Win32;
using PrintSetup.Properties;
using Windows.Devices.Enumeration;

namespace PrintSetup
{
    class Installer
    {
        public async Task AddPrinterAsync(PrinterObj printer, CancellationToken token)
        {
            await PowerShellExecAsync("add-printer",
                          token,
                          new KeyValuePair<string, string>("IppURL", printer.DeviceAddress.ToString()));
        }

        public async Task RenamePrinterAsync(string oldName, string newName, CancellationToken token)
        {
            var printers = await DeviceInformation.FindAllAsync("System.Devices.InterfaceClassGuid:=\"{0ecef634-6ef0-472a-8085-5ad023ecbccd}\"", new[] { "System.Devices.ContainerId" });
            var uniqueName = newName;
            // Appends a numbered suffix until no device has the name: if "Office" is taken, it
            // tries "Office " plus copySuffix formatted with 2, then 3, and so on; an unused name
            // is kept as is.
            for (int i = 2; printers.FirstOrDefault(x => x.Name == uniqueName) != null; i++)
            {
                uniqueName = newName + " " + String.Format(Loc("copySuffix"), i);
            }
            await PowerShellExecAsync("Rename-Printer", token,
                            new KeyValuePair<string, string>("Name", oldName),
                            new KeyValuePair<string, string>("NewName", uniqueName));
        }

        public async Task RemovePrinterAsync(string name, CancellationToken token)
        {
            await PowerShellExecAsync("Remove-Printer",
                             token,
                             new KeyValuePair<string, string>("Name", name));
        }

        private async Task PowerShellExecAsync(string command, CancellationToken token, params KeyValuePair<string, string>[] parameters)
        {
            // The token stops the task only if it is canceled before the task starts; a running
            // cmdlet is not interrupted.
            await Task.Run(() =>
            {
                using var ps = PowerShell.Create();
                ps.AddCommand("Set-ExecutionPolicy").AddParameter("ExecutionPolicy", "remoteSigned").Invoke();
                using var cmd = PowerShell.Create().AddCommand(command);
                foreach (var p in parameters)
                {
                    cmd.AddParameter(p.Key, p.Value);
                }
                cmd.Invoke();
                // Non-terminating errors do not throw from Invoke, so the first recorded one is
                // rethrown for the awaiting caller.
                if (cmd.HadErrors)
                {
                    throw cmd.Streams.Error.First()?.Exception ?? new Exception("Unknown error");
                }
            }, token);
        }

        public void CreateAssociation(string hwid, string aumId)
        {
            using RegistryKey current = DeleteAssociations(aumId);
            // create a new one for the pair
            current.SetValue(hwid, aumId, RegistryValueKind.String);
        }

        public RegistryKey DeleteAssociations(string aumId)
        {
            // Opens the key for writing and creates it if absent; the caller owns and must dispose
            // the returned key.
            RegistryKey rKey = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Control\Print\PSA\Association");
            // remove old mappings for the aumId
            foreach (var oldKey in rKey.GetValueNames().Where(x => rKey.GetValue(x).ToString() == aumId))
            {
                rKey.DeleteValue(oldKey);
            }
            return rKey;
        }

        private string Loc(string resId) => Resources.ResourceManager.GetString(resId);
    }
}
