#!/usr/bin/env python3
"""Stand-in for the time server ConnectionManager asks: GET /timestamp.php answers the Unix time.

Usage: timeserver.py PORT   (listens on 127.0.0.1)
"""
import sys
import time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        if self.path.split("?")[0] != "/timestamp.php":
            self.send_error(404)
            return
        body = str(int(time.time())).encode()
        self.send_response(200)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, format, *args):
        pass


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
