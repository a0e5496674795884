#!/usr/bin/env bash
# Start command: runs FenteDor under Mono with the stand-ins in stubs/.
#   stubs/start.sh [-d] [-p] [-i] [-h]     the switches go to FenteDor.exe
# Environment: PRINTSPOOL (the spool folder; default: spool in the program's folder),
# PRINTSERVER_PORT (default 8642), PRINTSERVER_DATA (default: stubs/PrintServer/data.xml).
set -euo pipefail
stubs=$(cd "$(dirname "$0")" && pwd)
root=$(dirname "$stubs")
bin=$root/001_FenteDor/bin/Debug/net48
server=$stubs/PrintServer/bin/Debug/net48/PrintServer.exe
[ -f "$bin/FenteDor.exe" ] && [ -f "$server" ] || dotnet build "$root/FenteDor.sln" -nologo -v q

# Single-byte Hebrew as on a Hebrew Windows: PrintBuilder needs Encoding.Default to be it.
locale -a | grep -qix 'he_IL.iso88598' || localedef -f ISO-8859-8 -i he_IL he_IL.ISO-8859-8
export LC_ALL=he_IL.ISO-8859-8

# The spool folder is the machine's printers: those of printers.txt, the first the default.
export PRINTSPOOL=${PRINTSPOOL:-$bin/spool}
if [ -z "$(find "$PRINTSPOOL" -mindepth 1 -maxdepth 1 -type d 2>/dev/null)" ]; then
  printers=$(grep -v '^#' "$stubs/printers.txt")
  while read -r printer; do
    [ -n "$printer" ] && mkdir -p "$PRINTSPOOL/$printer"
  done <<< "$printers"
  head -n 1 <<< "$printers" > "$PRINTSPOOL/default"
fi

# Mono's registry lists the spool's printers and the default, where RegistryPrinter reads them.
csharp -e '
var spool = System.Environment.GetEnvironmentVariable("PRINTSPOOL");
var key = @"Software\Microsoft\Windows NT\CurrentVersion\";
Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(key + "PrinterPorts", false);
var ports = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(key + "PrinterPorts");
foreach (var dir in System.IO.Directory.GetDirectories(spool))
    ports.SetValue(System.IO.Path.GetFileName(dir), "winspool,Ne00:,15,45");
ports.Close();
var windows = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(key + "Windows");
windows.SetValue("Device", System.IO.File.ReadAllText(System.IO.Path.Combine(spool, "default")).Trim() + ",winspool,Ne00:");
windows.Close();'

# The print-server stand-in, and both URLs of FenteDor.exe.config pointing at it.
port=${PRINTSERVER_PORT:-8642}
mono "$server" "$port" "${PRINTSERVER_DATA:-$stubs/PrintServer/data.xml}" &
server_pid=$!
trap 'kill $server_pid 2>/dev/null' EXIT
sed -e "s#https://[^/]*/#http://127.0.0.1:$port/#" "$root/001_FenteDor/App.config" > "$bin/FenteDor.exe.config"
for _ in $(seq 50); do
  (echo > "/dev/tcp/127.0.0.1/$port") 2>/dev/null && break
  sleep 0.2
done

cd "$bin"
mono FenteDor.exe "$@"
