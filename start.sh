#!/usr/bin/env bash
# Starts the program with the stand-ins it needs: builds them, starts on 127.0.0.1 the licensing
# web-service stand-in (its state in the folder given in LICENSING_SERVICE_STATE, else a new temporary
# one) and, through the program's own /start mode and the system-service stand-in, the licence-manager
# stand-in (a copy of stubs/LicenceManager/state.json, or the state file given in
# LICENCE_MANAGER_STATE); runs ManagerUI (under Xvfb when there is no display) and stops the stand-ins
# when the program ends. Arguments are handed on to ManagerUI.exe.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src/ManagerUI.csproj -nologo -v q
dotnet build stubs/LicenceManager/LicenceManager.csproj -nologo -v q
dotnet build stubs/LicensingService/LicensingService.csproj -nologo -v q
export MONO_IOMAP=all

state=${LICENCE_MANAGER_STATE:-}
if [ -z "$state" ]; then
  state=$(mktemp --suffix=.json)
  cp stubs/LicenceManager/state.json "$state"
fi
export LICENCE_MANAGER_STATE=$state
export LICENCE_MANAGER_EXE=$PWD/stubs/LicenceManager/bin/Debug/net48/LicenceManager.exe
service=${LICENSING_SERVICE_STATE:-$(mktemp -d)}
mono stubs/LicensingService/bin/Debug/net48/LicensingService.exe --url http://127.0.0.1:55355/Service1.asmx --state "$service" & ls=$!
pidfile=$PWD/stubs/LicenceManager/bin/Debug/net48/LicenceManager.pid
trap 'kill $ls 2>/dev/null; [ -f "$pidfile" ] && kill "$(cat "$pidfile")" 2>/dev/null' EXIT

cd src/bin/Debug/net48
mono ManagerUI.exe /start </dev/null
if [ -n "${DISPLAY:-}" ]; then
  mono ManagerUI.exe "$@"
else
  xvfb-run -a mono ManagerUI.exe "$@"
fi
