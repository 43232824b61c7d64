#!/bin/sh
# Builds the program, starts the stand-in server (stubs/Server) on 127.0.0.1 and then the program
# through it as an HTTP proxy, in the working directory given (default: ./data), where it keeps
# xmlDoc.xml and propertiesSet.xml; stops the server when the program ends.
here=$(cd "$(dirname "$0")" && pwd)
port=${PORT:-8118}
mkdir -p "${1:-$here/data}" && cd "${1:-$here/data}" || exit 1
dotnet build "$here/Tool.slnx" -nologo -v q -clp:ErrorsOnly || exit 1
mono "$here/stubs/Server/bin/Debug/net48/StubServer.exe" "$port" "$here/stubs/Server" &
server=$!
trap 'kill $server' EXIT
sleep 1
export MONO_IOMAP=all http_proxy=http://127.0.0.1:$port PATH="$here/stubs:$PATH"
if [ -n "$DISPLAY" ]; then
	mono "$here/src/bin/Debug/net48/Tool.exe"
else
	xvfb-run -a mono "$here/src/bin/Debug/net48/Tool.exe"
fi
