#!/bin/sh
# Starts the stand-in printer (stubs/Printer, a stand-in for the label printer) with all its links:
# TCP 127.0.0.1:9100, USB link 127.0.0.1:9200 (for stubs/native/trace.c), serial pty /dev/ttyS_COM7
# (socat, relayed to 127.0.0.1:9300) and UDP discovery on 8888 answering to 127.0.0.1:6666.
# Options are passed on (mono bin/StandInPrinter.exe --help lists them). Builds it first if needed.
cd "$(dirname "$0")/.." || exit 1
[ -f bin/StandInPrinter.exe ] || dotnet build stubs/Printer/StandInPrinter.csproj >/dev/null || exit 1
exec mono bin/StandInPrinter.exe "$@"
