#!/usr/bin/env python3
"""Stand-in for the SMS provider's URL-shortening service that _5NetUtil.UrlShortener calls.

POST /shorten with a URL as the body answers the short address (http://HOST:PORT/CODE) as text;
GET /CODE redirects (302) to the URL that was shortened. Usage: url_shortener.py [PORT] (default 8089).
"""
import hashlib
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

urls = {}


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        if self.path != "/shorten":
            return self.send_error(404)
        long_url = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("utf-8").strip()
        if not long_url.startswith(("http://", "https://")):
            return self.send_error(400, "not a URL")
        code = hashlib.sha256(long_url.encode("utf-8")).hexdigest()[:8]
        urls[code] = long_url
        body = ("http://%s:%d/%s" % (self.server.server_address[0], self.server.server_address[1], code)).encode()
        self.send_response(200)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        long_url = urls.get(self.path.lstrip("/"))
        if long_url is None:
            return self.send_error(404)
        self.send_response(302)
        self.send_header("Location", long_url)
        self.end_headers()


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8089
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
