#!/usr/bin/env python3
# Stand-in for the retired Yahoo! Shopping Web Service V1 (categorySearch, itemSearch), for running and
# testing this program here. It is an HTTP proxy on 127.0.0.1:PORT; point the program at it with
# http_proxy=http://127.0.0.1:PORT. Answers are computed from catalog.json beside it; any other GET
# (item and store images, banners) gets a blank 1x1 GIF.
import json
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit
from xml.sax.saxutils import escape

with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "catalog.json"), encoding="utf-8") as f:
    CATALOG = json.load(f)
CATEGORIES = {c["id"]: c for c in CATALOG["categories"]}
BLANK_GIF = (b"GIF89a\x01\x00\x01\x00\x80\x00\x00\x00\x00\x00\xff\xff\xff!\xf9\x04\x01\x00\x00\x00\x00"
             b",\x00\x00\x00\x00\x01\x00\x01\x00\x00\x02\x02D\x01\x00;")
# sort parameter -> (catalogue field, highest first)
SORTS = {"+price": ("price", False), "-price": ("price", True), "+sold": ("sold", True),
         "+review_count": ("reviews", True), "-score": ("score", True), "+score": ("score", False)}


def el(name, content="", **attrs):
    """One element, never self-closing; content is text, or a list of elements already written."""
    body = "".join(content) if isinstance(content, list) else escape(str(content))
    attributes = "".join(' %s="%s"' % (k, v) for k, v in attrs.items())
    return "<%s%s>%s</%s>" % (name, attributes, body, name)


def result_set(available, returned, first, result):
    return el("ResultSet", [el("Result", result)], totalResultsAvailable=available,
              totalResultsReturned=returned, firstResultPosition=first)


def titles(category):
    return el("Title", [el("Short", category["short"]), el("Medium", category["medium"]), el("Long", category["long"])])


def children_of(category_id):
    return [c for c in CATALOG["categories"] if c["parent"] == category_id]


def category_search(category_id):
    current = CATEGORIES[category_id]
    path = [current]
    while path[0]["parent"] in CATEGORIES:
        path.insert(0, CATEGORIES[path[0]["parent"]])
    children = children_of(category_id)
    return result_set(len(children), len(children), 1, [el("Categories", [
        el("Current", [el("Id", current["id"]), el("ParentId", current["parent"]), el("Url", current["url"]),
                       titles(current),
                       el("Path", [el("Category", [el("Id", c["id"]), el("ParentId", c["parent"]),
                                                   el("Title", [el("Name", c["short"])])], depth=n)
                                   for n, c in enumerate(path, 1)])]),
        el("Children", [el("Child", [el("Id", c["id"]), el("Url", c["url"]), titles(c)], sortOrder=n)
                        for n, c in enumerate(children, 1)])])])


def hit(index, item):
    store = CATALOG["stores"][item["store"]]
    return el("Hit", [
        el("Name", item["name"]), el("Description", item["description"]), el("Headline", item["headline"]),
        el("Url", "https://store.shopping.yahoo.co.jp/%s/%s.html" % (item["store"], item["code"])),
        el("Availability", item["availability"]),
        el("Image", [el("Medium", "http://item-shopping.c.yimg.jp/i/g/%s_%s" % (item["store"], item["code"]))]),
        el("Review", [el("Rate", item["rate"])]), el("Price", item["price"], currency="JPY"),
        el("Point", [el("Amount", item["point_amount"]), el("Times", item["point_times"])]),
        el("JanCode", item.get("jan", "")), el("Model", item.get("model", "")), el("IsbnCode", item.get("isbn", "")),
        el("Store", [el("Id", item["store"]), el("Name", store["name"]), el("Image", [el("Medium", store["image"])])]
                    + [el(name, [el(k, v) for k, v in store[name].items()]) for name in ("SameDayDelivery", "ExpressDelivery")
                       if name in store]),
    ], index=index)


def item_search(category_id, query, sort, offset, hits):
    categories = [category_id]
    for c in categories:
        categories += [child["id"] for child in children_of(c)]
    found = [i for i in CATALOG["items"] if (not category_id or i["category"] in categories)
             and (query in i["name"] or query in i["description"])]
    field, highest_first = SORTS.get(sort, SORTS["-score"])
    found.sort(key=lambda i: i[field], reverse=highest_first)
    page = found[offset:offset + hits]
    return result_set(len(found), len(page), offset + 1, [hit(n, i) for n, i in enumerate(page, offset + 1)])


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        query = {k: v[0] for k, v in parse_qs(url.query).items()}
        category_id = query.get("category_id", "")
        service = url.path.rsplit("/", 1)[-1]
        if service in ("categorySearch", "itemSearch") and category_id and category_id not in CATEGORIES:
            self.answer(400, "text/xml; charset=utf-8", el("Error", [el("Message", "category_id is invalid")]))
        elif service == "categorySearch":
            self.answer(200, "text/xml; charset=utf-8", category_search(category_id or "1"))
        elif service == "itemSearch":
            self.answer(200, "text/xml; charset=utf-8", item_search(
                category_id, query.get("query", ""), query.get("sort", ""),
                int(query.get("offset", "0")), int(query.get("hits", "20"))))
        else:
            self.answer(200, "image/gif", BLANK_GIF)

    def answer(self, status, content_type, body):
        if isinstance(body, str):
            body = ('<?xml version="1.0" encoding="UTF-8"?>' + body).encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
