#!/usr/bin/env bash
# Builds the program, the receiver stand-in and the two shims (into stubs/bin).
set -e
cd "$(dirname "$0")/.."
dotnet build src/IAPTool.csproj -nologo -v q
dotnet build stubs/Receiver/Receiver.csproj -nologo -v q
mkdir -p stubs/bin
gcc -shared -fPIC -O2 -o stubs/bin/ptyshim.so stubs/ptyshim.c -ldl
gcc -shared -fPIC -O2 -o stubs/bin/libuser32.so stubs/user32.c -lX11
