#!/usr/bin/env python3
"""Stand-in for a GRBL laser controller, run behind a pseudo-terminal by start.sh (socat).

It answers every line with "ok", sends its settings as "$n=value" lines to "$$", takes
"$n=value" as a change of that setting, and logs every line it receives to the file named by
its first argument.
"""
import re
import sys

settings = {0: '10', 1: '25', 2: '0', 3: '0', 4: '0', 5: '0', 6: '0', 10: '1', 11: '0.010',
            12: '0.002', 13: '0', 20: '0', 21: '0', 22: '0', 23: '0', 24: '25.000',
            25: '500.000', 26: '250', 27: '1.000', 30: '1000', 31: '0', 32: '1',
            100: '250.000', 101: '250.000', 110: '500.000', 111: '500.000',
            120: '10.000', 121: '10.000', 130: '200.000', 131: '200.000'}

log = open(sys.argv[1], 'a', buffering=1)
out = sys.stdout.buffer
for raw in sys.stdin.buffer:
    line = raw.decode('ascii', 'replace').strip()
    log.write(line + '\n')
    if line == '$$':
        out.write(''.join('$%d=%s\r\n' % (k, v) for k, v in sorted(settings.items())).encode())
    else:
        m = re.fullmatch(r'\$(\d+)=(\S+)', line)
        if m:
            settings[int(m.group(1))] = m.group(2)
    out.write(b'ok\r\n')
    out.flush()
