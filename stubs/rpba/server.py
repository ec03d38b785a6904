# Stand-in web server for the Buenos Aires property registry's sites (http://www.rpba.gov.ar and
# https://servicios.rpba.gov.ar), which the fill jobs drive through Chrome and which can't be had here.
# Serves stubs/rpba/www on 127.0.0.1:80 (http) and stubs/rpba/servicios on 127.0.0.1:443 (https, with
# the certificate that start.sh makes). Query strings are ignored when looking up the file, so forms
# that submit with GET show the values sent in the address; every request is logged with its address.
# Usage (root, for the low ports): python3 server.py [STATE_DIR]   (STATE_DIR holds cert.pem, key.pem;
# the log goes to STATE_DIR/server.log). start.sh runs it.
import functools, os, ssl, sys, threading, time
from http.server import SimpleHTTPRequestHandler, ThreadingHTTPServer

HERE = os.path.dirname(os.path.abspath(__file__))
STATE = sys.argv[1] if len(sys.argv) > 1 else '/var/lib/rpba-standin'
LOG = open(os.path.join(STATE, 'server.log'), 'a', buffering=1)
LOCK = threading.Lock()


class Handler(SimpleHTTPRequestHandler):
    extensions_map = dict(SimpleHTTPRequestHandler.extensions_map, **{
        '.html': 'text/html; charset=utf-8', '.php': 'text/html; charset=utf-8',
        '.do': 'text/html; charset=utf-8'})
    timeout = 60

    def list_directory(self, path):  # a folder without index.html is not listed
        self.send_error(404)

    def log_error(self, fmt, *args):  # the request line that follows says it
        pass

    def log_message(self, fmt, *args):
        with LOCK:
            LOG.write('%s %s:%d %s\n' % (time.strftime('%Y-%m-%d %H:%M:%S'), self.server.name,
                                         self.server.server_address[1], fmt % args))


class Server(ThreadingHTTPServer):
    request_queue_size = 64

    def handle_error(self, request, client_address):  # one line, e.g. a refused certificate
        with LOCK:
            LOG.write('%s %s:%d error: %s\n' % (time.strftime('%Y-%m-%d %H:%M:%S'), self.name,
                                               self.server_address[1], sys.exc_info()[1]))


def serve(port, root, name, context=None):
    httpd = Server(('127.0.0.1', port), functools.partial(Handler, directory=root))
    httpd.name = name
    if context:  # handshake in the request's thread, so an idle preconnect blocks nobody
        httpd.socket = context.wrap_socket(httpd.socket, server_side=True, do_handshake_on_connect=False)
    threading.Thread(target=httpd.serve_forever, daemon=True).start()


ctx = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
ctx.load_cert_chain(os.path.join(STATE, 'cert.pem'), os.path.join(STATE, 'key.pem'))
serve(80, os.path.join(HERE, 'www'), 'www.rpba.gov.ar')
serve(443, os.path.join(HERE, 'servicios'), 'servicios.rpba.gov.ar', ctx)
LOG.write('%s started\n' % time.strftime('%Y-%m-%d %H:%M:%S'))
threading.Event().wait()
