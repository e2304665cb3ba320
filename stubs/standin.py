#!/usr/bin/env python3
"""Stand-in, on 127.0.0.1, for two kinds of server the program talks to and that can't be reached here.

- The vendor's web services (MainService.asmx and the other .asmx addresses of App.config): every SOAP
  call is refused with the service's refusal marker, whatever it is sent, since the real service hands
  out download links only for a paid serial. A plain GET of a service address answers, so the About
  box's server check sees it.
- The catalogue sites, reached through the program's proxy option and App.config's default proxy: for
  each requested address it serves the page stored for it under pages/<host><path>[?query], and a 404
  for any other. The program's request method and several header names are hidden strings, so any
  method is answered.

Usage: python3 stubs/standin.py [port]   (default 18080)
"""
import http.server
import os
import sys
import urllib.parse

PAGES = os.path.join(os.path.dirname(os.path.abspath(__file__)), 'pages')
REFUSAL = 'ERROR'  # Constant.Text.error
TYPES = {'.png': 'image/png', '.zip': 'application/zip'}


class Handler(http.server.BaseHTTPRequestHandler):
    def __getattr__(self, name):
        if name.startswith('do_'):
            return self.answer
        raise AttributeError(name)

    def answer(self):
        length = int(self.headers.get('Content-Length') or 0)
        if length:
            self.rfile.read(length)
        url = urllib.parse.urlsplit(self.path)
        if url.path.lower().endswith('.asmx'):
            self.service()
            return
        name = os.path.normpath(os.path.join(PAGES, url.netloc + url.path + ('?' + url.query if url.query else '')))
        if not name.startswith(PAGES + os.sep) or not os.path.isfile(name):
            self.reply(404, b'Not found', 'text/plain')
            return
        with open(name, 'rb') as page:
            body = page.read()
        self.reply(200, body, TYPES.get(os.path.splitext(name)[1], 'text/html; charset=utf-8'))

    def service(self):
        action = self.headers.get('SOAPAction')
        if not action:
            self.reply(200, b'<html><body>Web service</body></html>', 'text/html; charset=utf-8')
            return
        method = action.strip('"').rstrip('/').split('/')[-1]
        body = ('<?xml version="1.0" encoding="utf-8"?>'
                '<soap:Envelope xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/"><soap:Body>'
                '<{0}Response xmlns="http://tempuri.org/"><{0}Result>{1}</{0}Result></{0}Response>'
                '</soap:Body></soap:Envelope>').format(method, REFUSAL)
        self.reply(200, body.encode('utf-8'), 'text/xml; charset=utf-8')

    def reply(self, status, body, content_type):
        self.send_response(status)
        self.send_header('Content-Type', content_type)
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, format, *args):
        sys.stderr.write('standin: ' + (format % args) + '\n')


if __name__ == '__main__':
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 18080
    http.server.ThreadingHTTPServer(('127.0.0.1', port), Handler).serve_forever()
