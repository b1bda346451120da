#!/usr/bin/env bash
# Builds the program, the stand-in and the shims, then runs the tests under Xvfb.
set -e
cd "$(dirname "$0")/.."
bash stubs/build.sh
export LD_PRELOAD=$PWD/stubs/bin/ptyshim.so LD_LIBRARY_PATH=$PWD/stubs/bin${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}
xvfb-run -a -s "-screen 0 1280x1024x24" dotnet test tests/IAPTool.Tests "$@"
