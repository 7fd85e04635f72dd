#!/bin/sh
# Builds the program, its serial library, the stand-ins in stubs/ and the tests.
# "./build.sh test" then runs the tests under Mono and Xvfb, from the test folder, with the
# serial-line and Winmm stand-ins loaded; further arguments go to the xunit console runner
# (e.g. "./build.sh test -class ExpanderSASSwitch.Tests.StartTests").
set -e
top=$(cd "$(dirname "$0")" && pwd)
cd "$top"
mkdir -p stubs/bin
gcc -shared -fPIC -O2 -o stubs/bin/ptymodemlines.so stubs/ptymodemlines.c -ldl
gcc -shared -fPIC -O2 -o stubs/bin/libWinmm.so stubs/winmm.c
dotnet build -nologo -v q stubs/BoardStandIn/BoardStandIn.csproj
dotnet build -nologo -v q tests/ExpanderSASSwitch.Tests/ExpanderSASSwitch.Tests.csproj
if [ "$1" = "test" ]; then
	shift
	cd tests/ExpanderSASSwitch.Tests/bin
	LD_PRELOAD="$top/stubs/bin/ptymodemlines.so" LD_LIBRARY_PATH="$top/stubs/bin" \
		xvfb-run -a -s "-screen 0 1024x768x24" mono xunit.console.exe ExpanderSASSwitch.Tests.dll -noshadow "$@"
fi
