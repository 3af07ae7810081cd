#!/usr/bin/env python3
"""Stand-in for the outside web that the program reads: the pattern-file host
(drive.google.com) and the review sites (review.rakuten.co.jp, item.rakuten.co.jp,
www.amazon.co.jp, www.amazon.com), whose pages it builds from sites.json, a review's date
kept there as days before today. It is a small HTTP proxy on 127.0.0.1:
http requests come by absolute URI, https through CONNECT, where TLS ends with a
self-signed certificate for the hosts below (made anew at each start with openssl as
stubs/cert.pem, under a name of its own; trust it with cert-sync). Any other host
or page answers 404.

    python3 stubs/webstub.py PORT
"""
import json
import os
import re
import ssl
import subprocess
import sys
import time
from datetime import date, timedelta
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlencode, urlsplit

HERE = os.path.dirname(os.path.abspath(__file__))
HOSTS = ["drive.google.com", "review.rakuten.co.jp", "item.rakuten.co.jp", "www.amazon.co.jp", "www.amazon.com"]
# The id in DownloadPatternFile names the project's pattern file.
PATTERN_FILES = {"YOUR_FILE_ID": os.path.join(HERE, "..", "src", "pattern.dat")}

with open(os.path.join(HERE, "sites.json"), encoding="utf-8") as f:
    SITES = json.load(f)
PAGE_SIZE = 3
NOT_FOUND = (404, [], b"Not Found")


def pattern_file(query):
    path = PATTERN_FILES.get(parse_qs(query).get("id", [""])[0])
    if path is None:
        return NOT_FOUND
    with open(path, "rb") as f:
        return 200, [("Content-Type", "application/octet-stream")], f.read()


def day(days):
    return date.today() - timedelta(days=days)


def page(title, body, charset):
    text = '<html><head><meta charset="%s"><title>%s</title></head><body>\n%s</body></html>\n' % (charset, title, body)
    return 200, [("Content-Type", "text/html; charset=" + charset)], text.encode(charset)


def rating(reviews, digits=2):
    return "%.*f" % (digits, sum(r["rating"] for r in reviews) / len(reviews))


def rakuten_reviewer(r):
    out = '<div class="date">%s</div>\n<span class="stars" data-rating="%d">%s</span>\n' % (day(r["days"]).isoformat(), r["rating"], "★" * r["rating"])
    if r["name"] is None:
        return out + '<div class="reviewer"><span class="anon">購入者</span>さん</div>\n'
    out += '<div class="reviewer"><a href="//review.rakuten.co.jp/profile/%s/">%s</a>さん</div>\n' % (r["profile"], r["name"])
    out += 'レビュー <span class="reviewerCount">{:,}</span>件\n'.format(r["count"])
    return out + '<div class="reviewerInfo">%s</div>\n' % " ".join(x for x in (r["age"], r["sex"]) if x)


def rakuten_summary(reviews):
    return '総合評価 <span class="rating">%s</span> レビュー件数 <span class="count">{:,}</span>件\n'.format(len(reviews)) % rating(reviews)


def rakuten_list(base, reviews, number):
    """One page of reviews and the link to the next, if any."""
    first = (number - 1) * PAGE_SIZE
    body = "".join('<div class="review">\n%s<!--/review-->\n' % r for r in reviews[first:first + PAGE_SIZE])
    if first + PAGE_SIZE < len(reviews):
        body += '<a class="next" href="%s%d.1/%s">次の%d件</a>\n' % (base[0], number + 1, base[1], PAGE_SIZE)
    return body


def rakuten_shop(shop, number):
    reviews = sorted(shop["reviews"], key=lambda r: r["days"])
    items = {i["code"]: i for i in shop["items"]}
    label = ' <span class="shop39Label">送料無料ライン</span>' if shop["label"] else ""
    body = '<h1><a class="shopName" href="//www.rakuten.co.jp/%s/">%s%s</a></h1>\n' % (shop["code"], shop["name"], label)
    body += rakuten_summary(reviews)
    rows = []
    for r in reviews:
        item = items[r["item"]]
        rows.append(rakuten_reviewer(r) + '<div class="text">%s</div>\n' % r["text"]
                    + '<div class="item"><a href="//item.rakuten.co.jp/%s/%s/">%s</a>\n' % (shop["code"], item["code"], item["name"])
                    + '<span class="itemRating">%d</span>\n<div class="itemText">%s</div>\n' % (r["itemRating"], r["itemText"])
                    + '<a class="itemReview" href="//review.rakuten.co.jp/rd/2_%s_%s_0/">この商品のレビュー</a></div>\n' % (shop["id"], item["id"]))
    body += rakuten_list(("//review.rakuten.co.jp/shop/4/%s/" % shop["id"], ""), rows, number)
    return page(shop["name"] + "のレビュー", body, "EUC-JP")


def rakuten_item(shop, item, number, newest):
    """The standard order puts the best rated first; sort6 is newest first."""
    reviews = sorted(item["reviews"], key=lambda r: r["days"] if newest else (-r["rating"], -r["days"]))
    base = "//review.rakuten.co.jp/item/1/%s_%s/" % (shop["id"], item["id"])
    body = '<h1><a class="itemName" href="//item.rakuten.co.jp/%s/%s/">%s</a></h1>\n' % (shop["code"], item["code"], item["name"])
    body += rakuten_summary(reviews)
    body += '<a class="sortNew" href="%s1.1/sort6/">新着順</a>\n' % base
    rows = [rakuten_reviewer(r)
            + '<span class="use">%s</span> <span class="user">%s</span> <span class="repeat">%s</span>\n' % (r["use"], r["user"], r["repeat"])
            + '<div class="title">%s</div>\n<div class="text">%s</div>\n' % (r["title"], r["text"]) for r in reviews]
    body += rakuten_list((base, "sort6/" if newest else ""), rows, number)
    return page(item["name"] + "のレビュー", body, "EUC-JP")


def rakuten(host, path):
    for shop in SITES["rakuten"]:
        for item in shop["items"]:
            reviews = "https://review.rakuten.co.jp/item/1/%s_%s/1.1/" % (shop["id"], item["id"])
            if host == "item.rakuten.co.jp" and path == "/%s/%s/" % (shop["code"], item["code"]):
                body = '<h1>%s</h1>\n<a class="reviewLink" href="%s">レビューを見る</a>\n' % (item["name"], reviews)
                return page(item["name"], body, "EUC-JP")
            if host != "review.rakuten.co.jp":
                continue
            if path == "/rd/2_%s_%s_0/" % (shop["id"], item["id"]):
                return 302, [("Location", reviews)], b""
            m = re.fullmatch(r"/item/1/%s_%s/(\d+)\.1/(sort6/)?" % (shop["id"], item["id"]), path)
            if m:
                return rakuten_item(shop, item, int(m.group(1)), m.group(2) is not None)
        m = re.fullmatch(r"/shop/4/%s/(\d+)\.1/" % shop["id"], path)
        if host == "review.rakuten.co.jp" and m:
            return rakuten_shop(shop, int(m.group(1)))
    return NOT_FOUND


# The words of each Amazon site; the markup is the same on both.
AMAZON_TEXT = {
    "www.amazon.co.jp": {
        "date": lambda d: "%d年%d月%d日に日本でレビュー済み" % (d.year, d.month, d.day),
        "stars": "5つ星のうち{}", "total": "{:,}件のグローバル評価", "verified": "Amazonで購入",
        "vine": "Vine先取りプログラムメンバーのカスタマーレビュー", "helpful": "{:,}人のお客様がこれが役に立ったと考えています",
        "top": "トップレビュー", "next": "次のページ", "footer": "カスタマーサービス"},
    "www.amazon.com": {
        "date": lambda d: "Reviewed in the United States on %s %d, %d" % (d.strftime("%B"), d.day, d.year),
        "stars": "{} out of 5 stars", "total": "{:,} global ratings", "verified": "Verified Purchase",
        "vine": "Vine Customer Review of Free Product", "helpful": "{:,} people found this helpful",
        "top": "Top reviews", "next": "Next page", "footer": "Customer Service"},
}
SEPARATOR = '<i class="a-icon-text-separator" role="img" aria-label="Text separator"></i>'


def amazon_review(text, r):
    out = '<div id="R%s" data-hook="review" class="a-section review">\n' % r["profile"]
    out += '<a href="/gp/profile/%s/ref=cm_cr_arp_d_gw_btf" class="a-profile"><span class="a-profile-name">%s</span></a>\n' % (r["profile"], r["name"])
    if r["badge"]:
        out += '<span class="c7y-badge-text">%s</span>\n' % r["badge"]
    out += '<i data-hook="review-star-rating"><span class="a-icon-alt">%s</span></i>\n' % text["stars"].format("%.1f" % r["rating"])
    out += '<a data-hook="review-title" href="/gp/customer-reviews/R%s/"><span>%s</span></a>\n' % (r["profile"], r["title"])
    out += '<span data-hook="review-date">%s</span>\n' % text["date"](day(r["days"]))
    if r["variation"]:
        out += '<a data-hook="format-strip" class="a-link-normal">%s</a>\n' % SEPARATOR.join(r["variation"])
    if r["purchase"] == "verified":
        out += '<span data-hook="avp-badge">%s</span>\n' % text["verified"]
    if r["purchase"] == "vine":
        out += '<span data-hook="vine-badge">%s</span>\n' % text["vine"]
    out += '<span data-hook="review-body"><span>%s</span></span>\n' % r["text"]
    if r["helpful"]:
        out += '<span data-hook="helpful-vote-statement">%s</span>\n' % text["helpful"].format(r["helpful"])
    return out + "</div><!--/review-->\n"


def amazon_list(host, product, query):
    """Most helpful first, or newest first with sortBy=recent; the list between two markers."""
    text = AMAZON_TEXT[host]
    params = {k: v[0] for k, v in parse_qs(query).items()}
    number = int(params.get("pageNumber", "1"))
    newest = params.get("sortBy") == "recent"
    reviews = sorted(product["reviews"], key=lambda r: r["days"] if newest else -r["helpful"])
    body = '<div id="cm_cr-product_info" data-asin="%s">\n' % product["asin"]
    body += '<a data-hook="product-link" href="/%s/dp/%s/">%s</a>\n' % (product["slug"], product["asin"], product["name"])
    body += '<span data-hook="rating-out-of-text">%s</span>\n' % text["stars"].format(rating(reviews, 1))
    body += '<div data-hook="total-review-count">%s</div>\n</div>\n' % text["total"].format(len(reviews))
    top = max(product["reviews"], key=lambda r: r["helpful"])
    body += '<div id="cm_cr-top_reviews"><h3>%s</h3>\n%s</div>\n' % (text["top"], amazon_review(text, top))
    body += '<div id="cm_cr-review_list">\n'
    first = (number - 1) * PAGE_SIZE
    body += "".join(amazon_review(text, r) for r in reviews[first:first + PAGE_SIZE])
    if first + PAGE_SIZE < len(reviews):
        params["pageNumber"] = str(number + 1)
        link = "product-reviews/%s/ref=cm_cr_arp_d_paging_btm_next_%d?%s" % (product["asin"], number + 1, urlencode(params))
        body += '<ul class="a-pagination"><li class="a-last"><a href="/%s">%s</a></li></ul>\n' % (link.replace("&", "&amp;"), text["next"])
    body += '</div><div id="cm_cr-review_list_end"></div>\n<div id="navFooter">%s</div>\n' % text["footer"]
    return page(product["name"], body, "UTF-8")


def amazon(host, path, query):
    for product in SITES["amazon"]:
        if product["host"] != host:
            continue
        if path in ("/dp/%s/" % product["asin"], "/%s/dp/%s/" % (product["slug"], product["asin"])):
            link = "/product-reviews/%s/ref=cm_cr_dp_d_show_all_btm?ie=UTF8&amp;reviewerType=all_reviews" % product["asin"]
            if host == "www.amazon.com":
                link = "https://www.amazon.com" + link
            body = '<h1 id="title">%s</h1>\n<a data-hook="see-all-reviews-link-foot" class="a-link-emphasis" href="%s">%s</a>\n' % (product["name"], link, AMAZON_TEXT[host]["top"])
            return page(product["name"], body, "UTF-8")
        if path.startswith("/product-reviews/%s/" % product["asin"]):
            return amazon_list(host, product, query)
    return NOT_FOUND


def route(host, target):
    """Answers one request as (status, headers, body)."""
    parts = urlsplit(target)
    if host == "drive.google.com" and parts.path == "/uc":
        return pattern_file(parts.query)
    if host in ("review.rakuten.co.jp", "item.rakuten.co.jp"):
        return rakuten(host, parts.path)
    if host in ("www.amazon.co.jp", "www.amazon.com"):
        return amazon(host, parts.path, parts.query)
    return NOT_FOUND


def make_context():
    cert, key = os.path.join(HERE, "cert.pem"), os.path.join(HERE, "key.pem")
    names = ",".join("DNS:" + h for h in HOSTS)
    subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "3650",
                    "-keyout", key, "-out", cert, "-subj", "/CN=RakuRev stand-in %d" % time.time(),
                    "-addext", "subjectAltName=" + names,
                    "-addext", "basicConstraints=critical,CA:TRUE"], check=True, capture_output=True)
    context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    context.load_cert_chain(cert, key)
    return context


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"
    tunnel_host = None

    def do_CONNECT(self):
        host = self.path.split(":")[0]
        if host not in HOSTS:
            self.answer(*NOT_FOUND)
            return
        self.send_response(200, "Connection established")
        self.end_headers()
        self.connection = CONTEXT.wrap_socket(self.connection, server_side=True)
        self.rfile = self.connection.makefile("rb")
        self.wfile = self.connection.makefile("wb", buffering=0)
        self.tunnel_host = host
        self.close_connection = False
        while not self.close_connection:
            self.handle_one_request()

    def do_GET(self):
        if self.tunnel_host:
            host, target = self.tunnel_host, self.path
        else:
            parts = urlsplit(self.path)
            host, target = parts.hostname, parts.path + ("?" + parts.query if parts.query else "")
        self.answer(*route(host, target))

    def answer(self, status, headers, body):
        self.send_response(status)
        for name, value in headers:
            self.send_header(name, value)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    CONTEXT = make_context()
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
