#!/usr/bin/env python3
"""Stand-in for the libretro core server (CoreCatalog.BuildbotBase), for trying core downloads offline.

Serves a folder of <core>_libretro.dll.zip files on 127.0.0.1, answering HEAD and GET with
Content-Length and Last-Modified (the file's modification time).

    python3 stubs/core-server.py FOLDER [PORT]      (PORT defaults to 8000)
"""
import functools
import http.server
import sys

folder = sys.argv[1]
port = int(sys.argv[2]) if len(sys.argv) > 2 else 8000
handler = functools.partial(http.server.SimpleHTTPRequestHandler, directory=folder)
with http.server.ThreadingHTTPServer(("127.0.0.1", port), handler) as server:
    print(f"serving {folder} at http://127.0.0.1:{server.server_address[1]}/", flush=True)
    server.serve_forever()
