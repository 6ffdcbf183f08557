#!/bin/sh
# Lays out the web folder of the sample manager web service (SMService.asmx, web.config and bin/
# with the assemblies it needs, taken from the build output) and serves it on 127.0.0.1 with
# Debian's xsp4, or with the stand-in WebServerHost.exe when xsp4 cannot start (mono-xsp4 4.2
# under Mono 6.8).
# Usage (from the build output bin/Debug/SMService): sh serve-web.sh [port [folder]]
# The defaults are port 8080 and the folder "site" beside this script.
here=$(cd "$(dirname "$0")" && pwd)
port=${1:-8080}
root=${2:-$here/site}
mkdir -p "$root/bin"
cp "$here/SMService.asmx" "$here/web.config" "$root/"
for a in Talrelor.DALLENOR.SMService Talrelor.DALLENOR.SMWebControl Talrelor.DALLENOR.SMRemote Talrelor.DALLENOR.InstrWeb Talrelor.DALLENOR.CommonForms Talrelor.DALLENOR.Framework INSTRUMENTIFCLib; do
	cp "$here/../$a.dll" "$root/bin/"
done
if xsp4 --version >/dev/null 2>&1; then
	exec xsp4 --address 127.0.0.1 --port "$port" --root "$root" --nonstop
fi
cp "$here/../WebServerHost.exe" "$root/bin/"
exec mono "$here/../WebServerHost.exe" --address 127.0.0.1 --port "$port" --root "$root" --nonstop
