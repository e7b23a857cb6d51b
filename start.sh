#!/bin/sh
# Builds and serves the site folder $1 (default src/ProjectPhase1) on 127.0.0.1, port $2 (default 8080)
set -e
cd "$(dirname "$0")"
dotnet build src/ProjectPhase1 -nologo -v q
xsp=$PWD/stubs/xsp4/out
if [ ! -f $xsp/xsp4.exe ]; then
    cecil=/usr/lib/mono/gac/Mono.Cecil/0.11.0.0__0738eb9f132ed756
    mkdir -p $xsp
    mcs -t:library -out:$xsp/XspTls.dll stubs/xsp4/XspTls.cs
    mcs -r:$cecil/Mono.Cecil.dll -out:$xsp/patch.exe stubs/xsp4/Patch.cs
    MONO_PATH=$cecil mono $xsp/patch.exe /usr/lib/mono/4.5/xsp4.exe $xsp/xsp4.exe
fi
site=${1:-src/ProjectPhase1}
[ -f $site/App_Data/LogIn.db ] || sqlite3 $site/App_Data/LogIn.db < src/ProjectPhase1/App_Data/schema.sql
cd $site
MONO_PATH=$xsp exec mono $xsp/xsp4.exe --address 127.0.0.1 --port ${2:-8080} --nonstop
