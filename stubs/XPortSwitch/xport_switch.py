#!/usr/bin/env python3
# Stands in for the XPort power switch the program reaches on telnet port 23 (001 TCPMessageHandler):
# a line console with enable (then a password line; any is accepted), the cpm level and its
# "set CP1 0|1" pin command. CP1 0 powers the controller on, CP1 1 powers it off. Every change of
# the power state is printed. Usage: xport_switch.py [port] (default 23, on 127.0.0.1).
import socketserver, sys

power = 'on'

class Console(socketserver.StreamRequestHandler):
    def handle(self):
        global power
        level = 'user'
        for raw in self.rfile:
            line = raw.decode('ascii', 'replace').strip()
            if level == 'password':
                level = 'enable'
            elif line == 'enable' and level == 'user':
                level = 'password'
            elif line == 'cpm' and level == 'enable':
                level = 'cpm'
            elif line.startswith('set CP1 ') and level == 'cpm' and line[8:] in ('0', '1'):
                state = 'on' if line[8:] == '0' else 'off'
                if state != power:
                    power = state
                    print('power %s (CP1 %s)' % (power, line[8:]), flush=True)
            elif line == 'exit':
                level = {'cpm': 'enable', 'enable': 'user'}.get(level, 'user')
            elif line:
                self.wfile.write(b'Invalid command\r\n')

socketserver.TCPServer.allow_reuse_address = True
server = socketserver.TCPServer(('127.0.0.1', int(sys.argv[1]) if len(sys.argv) > 1 else 23), Console)
print('XPort switch listening on 127.0.0.1:%d, power %s' % (server.server_address[1], power), flush=True)
server.serve_forever()
