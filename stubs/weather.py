#!/usr/bin/env python3
"""Stands in for the weather web service the program reads through http_proxy.

Listens on 127.0.0.1 only, on the port given as the first argument (default 8089). Proxied
requests carry the full URL, e.g. GET http://api.../auto/wui/geo/WXCurrentObXML/index.xml?
query=LAT%2CLON. It answers that with the current-observation XML of the nearest station in
stations.csv within 100 km, or with empty fields and the empty location <full>, </full> when none
is near, and answers any .../NAME.gif with a placeholder icon made here.
"""
import csv, math, os, struct, sys, time
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import urlsplit, parse_qs

STATIONS = list(csv.DictReader(open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "stations.csv"))))
TAGS = ["full", "observation_time", "weather", "temp_f", "temp_c", "relative_humidity", "wind_dir",
        "wind_mph", "pressure_mb", "pressure_in", "dewpoint_f", "dewpoint_c", "windchill_f",
        "windchill_c", "visibility_mi", "visibility_km", "icon"]


def km(lat1, lon1, lat2, lon2):
    p1, p2, dl = math.radians(lat1), math.radians(lat2), math.radians(lon2 - lon1)
    return 6371 * math.acos(min(1, math.sin(p1) * math.sin(p2) + math.cos(p1) * math.cos(p2) * math.cos(dl)))


def observation(lat, lon):
    near = [s for s in STATIONS if km(lat, lon, float(s["lat"]), float(s["lon"])) <= 100]
    if not near:
        return dict(dict.fromkeys(TAGS, ""), full=", ")
    s = dict(min(near, key=lambda s: km(lat, lon, float(s["lat"]), float(s["lon"]))))
    c, mph = float(s["temp_c"]), float(s["wind_mph"])
    f = lambda x: "%.0f" % (float(x) * 9 / 5 + 32)
    s.update(temp_f=f(c), dewpoint_f=f(s["dewpoint_c"]), pressure_in="%.2f" % (float(s["pressure_mb"]) * 0.02953),
             visibility_mi="%.1f" % (float(s["visibility_km"]) / 1.609), windchill_c="NA", windchill_f="NA")
    if c <= 10 and mph > 3:  # the wind chill formula holds only in the cold and wind
        v = (mph * 1.609) ** 0.16
        s["windchill_c"] = "%.0f" % (13.12 + 0.6215 * c - 11.37 * v + 0.3965 * c * v)
        s["windchill_f"] = f(s["windchill_c"])
    # Observed on the last half hour, in the station's time.
    t = time.gmtime((time.time() // 1800) * 1800 + float(s["utc_offset"]) * 3600)
    s["observation_time"] = "Last Updated on %s %d, %d:%02d %s %s" % (
        time.strftime("%B", t), t.tm_mday, (t.tm_hour + 11) % 12 + 1, t.tm_min, "AM" if t.tm_hour < 12 else "PM", s["tz"])
    return s


def xml(obs):
    body = "".join("<%s>%s</%s>\n" % (tag, obs[tag], tag) for tag in TAGS[1:])
    return ('<?xml version="1.0"?>\n<current_observation>\n<display_location>\n<full>%s</full>\n'
            '</display_location>\n%s</current_observation>\n' % (obs["full"], body))


def gif(size=32):
    """A sky-blue square with a grey disc, LZW-coded with a clear code often enough that codes stay 9 bits."""
    px = [1 if (x - size / 2 + .5) ** 2 + (y - size / 2 + .5) ** 2 < (size / 3) ** 2 else 0
          for y in range(size) for x in range(size)]
    codes = []
    for i in range(0, len(px), 100):
        codes += [256] + px[i:i + 100]
    codes.append(257)
    bits = sum(c << (9 * i) for i, c in enumerate(codes))
    data = bits.to_bytes((9 * len(codes) + 7) // 8, "little")
    blocks = b"".join(bytes([len(data[i:i + 255])]) + data[i:i + 255] for i in range(0, len(data), 255))
    return (b"GIF89a" + struct.pack("<HHBBB", size, size, 0x80, 0, 0) + bytes([135, 206, 235, 160, 160, 160])
            + b"," + struct.pack("<HHHHB", 0, 0, size, size, 0) + b"\x08" + blocks + b"\x00;")


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        if url.path.endswith(".gif"):
            self.reply(gif(), "image/gif")
        elif url.path.endswith("/WXCurrentObXML/index.xml"):
            lat, lon = (float(v) for v in parse_qs(url.query)["query"][0].split(","))
            self.reply(xml(observation(lat, lon)).encode(), "text/xml")
        else:
            self.send_error(404)

    def reply(self, data, kind):
        self.send_response(200)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == "__main__":
    HTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 8089), Handler).serve_forever()
