#!/usr/bin/env bash
# Builds the app, starts the backend stand-in on 127.0.0.1:5080 and the camera stand-in on
# 127.0.0.1 (discovery UDP 5082, HTTPS 5443) unless one already answers there (they keep running
# afterwards, so the next launch sees the same ones), then starts the example. The camera takes
# the user and password the backend's seed.json serves for it.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build NordeLin.sln -nologo -v quiet
if ! (exec 3<>/dev/tcp/127.0.0.1/5080) 2>/dev/null; then
    nohup dotnet stubs/Backend/bin/Debug/net10.0/NordeLin.Backend.dll http://127.0.0.1:5080/ > stubs/Backend/bin/backend.log 2>&1 &
    for _ in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/5080) 2>/dev/null && break; sleep 0.2; done
fi
if ! (exec 3<>/dev/tcp/127.0.0.1/5443) 2>/dev/null; then
    nohup dotnet stubs/Camera/bin/Debug/net10.0/NordeLin.Camera.dll 5082 5443 camera-user camera-password > stubs/Camera/bin/camera.log 2>&1 &
    for _ in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/5443) 2>/dev/null && break; sleep 0.2; done
fi
exec dotnet example/bin/Debug/net10.0/NordeLin.Example.dll
