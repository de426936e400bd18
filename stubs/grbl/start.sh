#!/bin/sh
# Starts the GRBL controller stand-in (grbl.py) behind a pseudo-terminal made by socat, and
# prints its port. GRBL_PORT names the port (default /tmp/ttyGRBL), GRBL_LOG the file that
# logs every line the controller receives (default /tmp/grbl.log).
PORT=${GRBL_PORT:-/tmp/ttyGRBL}
LOG=${GRBL_LOG:-/tmp/grbl.log}
echo "$PORT"
exec socat pty,link="$PORT",raw,echo=0 EXEC:"python3 -u $(cd "$(dirname "$0")" && pwd)/grbl.py $LOG"
