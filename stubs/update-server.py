#!/usr/bin/env python3
"""Stand-in for the viewer's update server (http://updates.example/version.xml); not the real one.
Answers every GET on 127.0.0.1:PORT with a version file (stubs/version.xml unless another is given).
The viewer reaches it as its HTTP proxy: http_proxy=http://127.0.0.1:PORT.
Usage: update-server.py [PORT [VERSION_FILE]]"""
import http.server
import os
import sys

port = int(sys.argv[1]) if len(sys.argv) > 1 else 8631
path = sys.argv[2] if len(sys.argv) > 2 else os.path.join(os.path.dirname(os.path.abspath(__file__)), 'version.xml')


class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        with open(path, 'rb') as f:
            data = f.read()
        self.send_response(200)
        self.send_header('Content-Type', 'text/xml')
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)


http.server.HTTPServer(('127.0.0.1', port), Handler).serve_forever()
