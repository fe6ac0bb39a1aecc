#!/usr/bin/env bash
# Starts the server stand-in (stubs/GameServer) and the game (player/) together; see README.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build -v q -nologo stubs/GameServer/GameServer.csproj >/dev/null
dotnet build -v q -nologo player/Player.csproj >/dev/null
LOGIN_PORT=${LOGIN_PORT:-9015}
GAME_PORT=${GAME_PORT:-9016}
# A stand-in already listening on LOGIN_PORT (run alone, see README) is used as it is.
if ! (: >"/dev/tcp/127.0.0.1/$LOGIN_PORT") 2>/dev/null; then
  # The stand-in runs while its standard input is open: the coprocess pipe keeps it open.
  coproc SERVER { exec dotnet stubs/GameServer/bin/Debug/net10.0/GameServer.dll --login "$LOGIN_PORT" --game "$GAME_PORT" >server.log 2>&1; }
  trap 'kill "$SERVER_PID" 2>/dev/null || true' EXIT
  sleep 1
fi
ZALROVIA_LOGIN_SERVER=127.0.0.1:$LOGIN_PORT dotnet player/bin/Debug/net10.0/ZALROVIA.dll "$@"
