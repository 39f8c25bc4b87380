#!/usr/bin/env python3
# Stand-in for the product's update server at http://updates.example (HtmlHelper.NeedUpGrade).
# Serves /api/UpGrade.txt and /api/Lzsj.txt as "VERSION\URL\MESSAGE" (UTF-8, text/html); 404 otherwise.
# Usage: python3 stubs/update-server.py VERSION URL MESSAGE [--port N]   (binds 127.0.0.1, default port 80)
import argparse
from http.server import BaseHTTPRequestHandler, HTTPServer

ap = argparse.ArgumentParser(description="stand-in update server for http://updates.example")
ap.add_argument("version")
ap.add_argument("url")
ap.add_argument("message")
ap.add_argument("--port", type=int, default=80)
opts = ap.parse_args()
BODY = ("%s\\%s\\%s" % (opts.version, opts.url, opts.message)).encode("utf-8")


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        path = self.path.split("?", 1)[0]
        if path in ("/api/UpGrade.txt", "/api/Lzsj.txt"):
            self.send_response(200)
            self.send_header("Content-Type", "text/html; charset=utf-8")
            self.send_header("Content-Length", str(len(BODY)))
            self.end_headers()
            self.wfile.write(BODY)
        else:
            self.send_error(404)

    def log_message(self, *args):
        pass


HTTPServer(("127.0.0.1", opts.port), Handler).serve_forever()
