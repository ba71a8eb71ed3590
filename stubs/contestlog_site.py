"""Stand-in for www.contestlog.example's download site.

Serves GET and HEAD for /downloads/<file> from FOLDER on 127.0.0.1, with
Content-Length and Last-Modified (the file's time); anything else is 404.
The request line may hold the whole URL, so the program can reach it with
http_proxy=http://127.0.0.1:PORT.

Run: python3 stubs/contestlog_site.py PORT FOLDER  (PORT 0 picks a free port;
the port in use is printed as the first line).
"""
import email.utils
import os
import sys
import urllib.parse
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer


class Handler(BaseHTTPRequestHandler):
    def answer(self, body):
        path = urllib.parse.urlsplit(self.path).path
        file = os.path.join(FOLDER, os.path.basename(path))
        if not path.startswith("/downloads/") or not os.path.isfile(file):
            self.send_error(404)
            return
        with open(file, "rb") as f:
            data = f.read()
        self.send_response(200)
        self.send_header("Content-Type", "application/octet-stream")
        self.send_header("Content-Length", str(len(data)))
        self.send_header("Last-Modified", email.utils.formatdate(os.path.getmtime(file), usegmt=True))
        self.end_headers()
        if body:
            self.wfile.write(data)

    def do_GET(self):
        self.answer(True)

    def do_HEAD(self):
        self.answer(False)

    def log_message(self, format, *args):
        pass


if __name__ == "__main__":
    FOLDER = sys.argv[2]
    server = ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler)
    print(server.server_address[1], flush=True)
    server.serve_forever()
