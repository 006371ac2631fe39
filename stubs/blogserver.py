#!/usr/bin/env python3
"""Stand-in for the blog services that the program publishes to (MindSay, tBLOG, eBloggy,
Blog-City, Bravenet, Tripod) and for its feedback address, whose hosts no longer exist.

It is reached as an HTTP proxy: start it with a port, `python3 stubs/blogserver.py 8080`,
and run the program with `http_proxy=http://127.0.0.1:8080`. Accounts come from
accounts.json beside this file. A login succeeds only with listed credentials and sets a
session cookie; a post is taken only with that session and is kept in memory. A second
argument gives the sessions' lifetime in seconds (none: they never expire). Each
account's blog page, at its "blog" URL, lists the posts published to it, newest first.
Feedback is printed to standard output."""
import base64
import html
import json
import os
import secrets
import sys
import time
from http.cookies import SimpleCookie
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from threading import Lock
from urllib.parse import parse_qs, urlsplit

ACCOUNTS = json.load(open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "accounts.json")))
MINDSAY_HOME = '<h2 class="heading">Recent updates - what your friends are saying</h2>'
DEFAULT_PUB = "1"
LIFETIME = float(sys.argv[2]) if len(sys.argv) > 2 else None

sessions = {}   # cookie value -> {"service", "account", "fp", "at"}
posts = {}      # blog URL -> [(subject, body)], newest last
lock = Lock()


def find(service, user, password, **extra):
    for account in ACCOUNTS[service]:
        if account["user"] == user and account["password"] == password and \
                all(account.get(k) == v for k, v in extra.items()):
            return account
    return None


def blog_key(url):
    parts = urlsplit(url)
    return parts.hostname + (parts.path.rstrip("/") or "")


def page(body):
    return "<html><body>%s</body></html>" % body


def bravenet_page(body, pub):
    return page('%s<a href="http://pub%s.bravenet.com/global/terms.php">Terms of use</a>' % (body, pub))


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def do_GET(self):
        self.serve()

    def do_POST(self):
        self.serve()

    def serve(self):
        url = urlsplit(self.path)
        self.host = (url.hostname or self.headers.get("Host", "").split(":")[0]).lower()
        self.params = {k: v[0] for k, v in parse_qs(url.query, keep_blank_values=True).items()}
        if self.command == "POST":
            data = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("utf-8", "replace")
            self.params.update({k: v[0] for k, v in parse_qs(data, keep_blank_values=True).items()})
        self.new_cookie = None
        route = ROUTES.get((self.host, url.path))
        if route is None and self.host.endswith(".blog-city.com"):
            route = BLOG_CITY.get(url.path)
        if route is not None:
            route(self)
        elif blog_key("http://" + self.host + url.path) in BLOGS:
            self.blog_page(BLOGS[blog_key("http://" + self.host + url.path)])
        else:
            self.answer("<h1>Not found</h1>", 404)

    def answer(self, text, status=200, headers=()):
        body = text.encode("utf-8")
        self.send_response(status)
        for name, value in headers:
            self.send_header(name, value)
        if self.new_cookie:
            self.send_header("Set-Cookie", self.new_cookie)
        self.send_header("Content-Type", "text/html; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def session(self, service):
        cookie = SimpleCookie(self.headers.get("Cookie", ""))
        for morsel in cookie.values():
            found = sessions.get(morsel.value)
            if found and found["service"] == service and \
                    (LIFETIME is None or time.time() - found["at"] < LIFETIME):
                return found
        return None

    def log_in(self, service, account, domain=None):
        sid = secrets.token_hex(16)
        with lock:
            sessions[sid] = {"service": service, "account": account, "fp": None, "at": time.time()}
        self.new_cookie = "SID=%s; Path=/" % sid + ("; Domain=%s" % domain if domain else "")
        return sessions[sid]

    def publish(self, session, subject, body):
        account = session["account"]
        with lock:
            posts.setdefault(blog_key(account["blog"]), []).append((subject, body))
        print("post to %s: %s" % (account["blog"], subject), flush=True)

    def blog_page(self, account):
        with lock:
            entries = list(reversed(posts.get(blog_key(account["blog"]), [])))
        self.answer(page("<h1>%s</h1>" % html.escape(account["user"]) + "".join(
            '<div class="post"><h2>%s</h2>\n%s</div>\n' % entry for entry in entries)))

    # MindSay
    def mindsay_login(self):
        auth = self.headers.get("Authorization", "")
        if not auth.startswith("Basic "):
            return self.answer(page("Authorization required"), 401,
                               [("WWW-Authenticate", 'Basic realm="MindSay"')])
        user, _, password = base64.b64decode(auth[6:]).decode("utf-8", "replace").partition(":")
        account = find("MindSay", user, password)
        if account is None:
            return self.answer(page("Wrong user name or password"))
        self.log_in("MindSay", account, ".mindsay.com")
        self.answer(page(MINDSAY_HOME))

    def mindsay_post(self):
        session = self.session("MindSay")
        if session is None:
            return self.answer(page("Please log in"))
        self.publish(session, self.params.get("subject", ""), self.params.get("blog", ""))
        self.answer(page(MINDSAY_HOME))

    # tBLOG
    def tblog_home(self):
        if self.session("tBLOG") is None:
            self.log_in("tBLOG", None)
        self.answer(page("tBLOG"))

    def tblog_login(self):
        account = find("tBLOG", self.params.get("uname"), self.params.get("pass"))
        if account is None:
            return self.answer(page("Sorry, this feature is only avaliable for tBLOG members"))
        session = self.session("tBLOG") or self.log_in("tBLOG", None)
        session["account"] = account
        self.answer(page("Welcome back"))

    def tblog_post(self):
        session = self.session("tBLOG")
        if session is None or session["account"] is None:
            return self.answer(page("Sorry, this feature is only avaliable for tBLOG members"))
        self.publish(session, self.params.get("blog_subject", ""), self.params.get("message", ""))
        self.answer(page("Your post is published"))

    # eBloggy
    def ebloggy_login(self):
        account = find("eBloggy", self.params.get("username"), self.params.get("password"))
        if account is None:
            return self.answer(page("Invalid username or password"))
        self.log_in("eBloggy", account)
        self.answer(page("Welcome back"))

    def ebloggy_post(self):
        session = self.session("eBloggy")
        if session is None:
            return self.answer(page("Invalid username or password"))
        self.publish(session, self.params.get("title", ""), self.params.get("entry", ""))
        self.answer(page("Your entry is published"))

    # Blog-City
    def blogcity_home(self):
        name = self.host[:-len(".blog-city.com")]
        for account in ACCOUNTS["Blog-City"]:
            if account["blogname"] == name:
                return self.blog_page(account)
        self.answer(page("No such blog"), 404)

    def blogcity_login(self):
        if self.command != "POST":
            return self.blogcity_home()
        account = find("Blog-City", self.params.get("LOGIN_EMAIL"), self.params.get("LOGIN_PASSWORD"),
                       blogname=self.host[:-len(".blog-city.com")])
        if account is None:
            return self.answer(page("Login failed"))
        self.log_in("Blog-City", account)
        self.answer(page('<script>document.location.href="/blogtoolkit/";</script>'))

    def blogcity_post(self):
        session = self.session("Blog-City")
        if session is None or session["account"]["blogname"] + ".blog-city.com" != self.host:
            return self.answer(page("Login failed"))
        self.publish(session, self.params.get("BUG_TITLE", ""), self.params.get("box2", ""))
        self.answer(page('<script>document.location.href="/blogtoolkit/";</script>'))

    # Bravenet
    def bravenet_index(self):
        if self.command == "POST" and self.params.get("login") == "1":
            account = find("Bravenet", self.params.get("userid"), self.params.get("password"))
            if account is not None:
                self.log_in("Bravenet", account, ".bravenet.com")
                return self.answer(bravenet_page("<h1>Bravenet Members Area</h1>", account["pub"]))
            return self.answer(page("Login failed"))
        self.answer(bravenet_page("Bravenet", DEFAULT_PUB))

    def bravenet_post(self):
        session = self.session("Bravenet")
        if session is None or self.host != "pub%s.bravenet.com" % session["account"]["pub"]:
            return self.answer(bravenet_page("Please log in", DEFAULT_PUB))
        if self.command == "GET":
            session["fp"] = secrets.token_hex(8)
            return self.answer(page('<form method="post"><input type="hidden" name="post_form_fp" value="%s">'
                                    '</form>' % session["fp"]))
        if session["fp"] is None or self.params.get("post_form_fp") != session["fp"]:
            return self.answer(page("This form has expired"))
        session["fp"] = None
        self.publish(session, self.params.get("title", ""), self.params.get("content", ""))
        self.answer(bravenet_page("<h1>Bravenet Members Area</h1>Entry posted", session["account"]["pub"]))

    # Tripod
    def tripod_login(self):
        account = find("Tripod", self.params.get("m_U"), self.params.get("m_P"))
        if account is None:
            return self.answer(page("Login failed"))
        self.log_in("Tripod", account, ".lycos.com")
        self.answer(page("<b>Blog Builder</b>"))

    def tripod_post(self):
        session = self.session("Tripod")
        if session is None or self.params.get("blog_id") != session["account"]["blog_id"]:
            return self.answer(page("Not allowed"), 403)
        self.publish(session, self.params.get("title", ""), self.params.get("entry", ""))
        self.answer(page("<b>Blog Builder</b> Posted"))

    # the program's own feedback address
    def feedback(self):
        print("feedback: %s" % self.params.get("feedback", ""), flush=True)
        self.answer(page("Thank you"))


ROUTES = {
    ("login.mindsay.com", "/login.mws"): Handler.mindsay_login,
    ("www.mindsay.com", "/blog.mws"): Handler.mindsay_post,
    ("www.tblog.com", "/"): Handler.tblog_home,
    ("www.tblog.com", "/login.php"): Handler.tblog_login,
    ("www.tblog.com", "/post.php"): Handler.tblog_post,
    ("www.ebloggy.com", "/process_login.php"): Handler.ebloggy_login,
    ("www.ebloggy.com", "/process_writeblog.php"): Handler.ebloggy_post,
    ("www.bravenet.com", "/index.php"): Handler.bravenet_index,
    ("ldbauth.lycos.com", "/cgi-bin/mayaLogin"): Handler.tripod_login,
    ("blog.tripod.lycos.com", "/service/blog/control.blog"): Handler.tripod_post,
    ("hohoblog.example", "/feedback.php"): Handler.feedback,
}
ROUTES.update({("pub%s.bravenet.com" % a["pub"], "/journal/post.php"): Handler.bravenet_post
               for a in ACCOUNTS["Bravenet"]})
BLOG_CITY = {
    "/": Handler.blogcity_home,
    "/index.cfm": Handler.blogcity_login,
    "/blogtoolkit/submit/blogedit_v2.cfm": Handler.blogcity_post,
}
BLOGS = {blog_key(a["blog"]): a for service in ACCOUNTS.values() for a in service}

if __name__ == "__main__":
    server = ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 8080), Handler)
    server.daemon_threads = True
    print("blog server on port %d" % server.server_address[1], flush=True)
    server.serve_forever()
