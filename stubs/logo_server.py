#!/usr/bin/env python3
"""Stand-in for the company's web server that serves the printed logo (the real one can't be had).

An HTTP server on 127.0.0.1 that answers GET with the file under stubs/www/ that the request's
path names, and 404 for anything else. The program reaches it as an HTTP proxy, through the
standard http_proxy variable, so the request line carries the whole address
(GET http://www.company.example/images/FMD_fpclogo.gif HTTP/1.1); the path is taken from it.

  python3 stubs/logo_server.py COMMAND [ARGS...]   runs COMMAND with http_proxy pointing here,
                                                   then stops and exits with COMMAND's status
  python3 stubs/logo_server.py                     serves on a free port until stopped
"""
import http.server, os, subprocess, sys, threading, urllib.parse

ROOT = os.path.join(os.path.dirname(os.path.abspath(__file__)), "www")


class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        path = urllib.parse.urlsplit(self.path).path
        file = os.path.normpath(os.path.join(ROOT, urllib.parse.unquote(path).lstrip("/")))
        if not file.startswith(ROOT + os.sep) or not os.path.isfile(file):
            self.send_error(404)
            return
        with open(file, "rb") as f:
            body = f.read()
        self.send_response(200)
        self.send_header("Content-Type", self.guess_type(file))
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    @staticmethod
    def guess_type(file):
        return {".gif": "image/gif", ".png": "image/png"}.get(os.path.splitext(file)[1], "application/octet-stream")


def main():
    server = http.server.ThreadingHTTPServer(("127.0.0.1", 0), Handler)
    proxy = "http://127.0.0.1:%d" % server.server_address[1]
    if len(sys.argv) < 2:
        print("logo stand-in at " + proxy, flush=True)
        server.serve_forever()
    threading.Thread(target=server.serve_forever, daemon=True).start()
    try:
        code = subprocess.call(sys.argv[1:], env=dict(os.environ, http_proxy=proxy))
    finally:
        server.shutdown()
    sys.exit(code)


if __name__ == "__main__":
    main()
