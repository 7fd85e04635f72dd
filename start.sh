#!/bin/sh
# Starts the program in its build folder beside the board stand-in, which socat links there as
# COM1, with the serial-line and Winmm stand-ins of stubs/ loaded and a PDF printer for the event
# log. Arguments go to the board stand-in, e.g. "./start.sh --switch" or
# "./start.sh --expander --product 7154REVC --fw 01.07 --phys 16". Without a desktop
# (no DISPLAY) the program runs under xvfb-run.
top=$(cd "$(dirname "$0")" && pwd)
cd "$top/ExpanderSASSwitch/bin/Debug/net48" || exit 1
"$top/stubs/pdfprinter.sh"
rm -f COM1
socat PTY,link=COM1,rawer "EXEC:mono $top/stubs/BoardStandIn/bin/BoardStandIn.exe $*" &
board=$!
while [ ! -e COM1 ]; do sleep 0.1; done
run=""
[ -z "$DISPLAY" ] && run="xvfb-run -a -s \"-screen 0 1024x768x24\""
export LD_PRELOAD="$top/stubs/bin/ptymodemlines.so" LD_LIBRARY_PATH="$top/stubs/bin"
eval $run mono ExpanderSASSwitch.exe
kill $board 2>/dev/null
rm -f COM1
