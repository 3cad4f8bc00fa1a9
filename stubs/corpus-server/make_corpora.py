#!/usr/bin/env python3
"""Stand-in for the corpus data server: computes the program's dependencies/ folder and the
served tree (www/) from the made-up documents in documents.txt. Standard library only.

    python3 make_corpora.py OUTDIR
    python3 -m http.server --bind 127.0.0.1 PORT --directory OUTDIR/www

Corpora: "hume", a plain corpus (minFreq 2: words seen once go to the rare list), and "EEBO", a
gzipped sliding-window supercorpus with one subcorpus per year. A plain corpus counts a word
within d tokens either side of the focal word; a sliding-window corpus within 2 tokens of
distance d on each side. Positions count every token, punctuation included.
"""
import gzip, math, os, re, sys
from collections import Counter, defaultdict

HERE = os.path.dirname(os.path.abspath(__file__))
DISTANCES = [5, 10, 20]
CHUNK = 10000
CORPORA = [
    dict(name="hume", min_freq=2, gzipped=False, sliding=False, fields=["identifier", "year", "indexed", "author", "title"]),
    dict(name="EEBO", min_freq=1, gzipped=True, sliding=True, fields=["identifier", "year", "indexed", "author", "title", "terms"]),
]
WORD = re.compile(r"^[a-z]+$")


def read_documents():
    docs, doc = [], None
    with open(os.path.join(HERE, "documents.txt"), encoding="utf-8") as f:
        for line in f:
            line = line.rstrip("\n")
            if line.startswith("#"):
                continue
            if line.startswith("=== "):
                corpus, year, doc_id = line[4:].split()
                doc = dict(corpus=corpus, year=int(year), doc=int(doc_id), text=[])
                docs.append(doc)
            elif doc is not None and doc.get("in_text"):
                doc["text"].append(line)
            elif line == "text:":
                doc["in_text"] = True
            elif ": " in line:
                key, value = line.split(": ", 1)
                doc[key] = value
    for doc in docs:
        doc["tokens"] = " ".join(doc["text"]).lower().split()
        doc["indexed"] = "%d-%d" % (doc["year"], doc["doc"])
    return docs


def write(path, text, gz=False):
    os.makedirs(os.path.dirname(path), exist_ok=True)
    data = text.encode("utf-8")
    if gz:
        with open(path + ".gz", "wb") as f:
            f.write(gzip.compress(data, mtime=0))
    else:
        with open(path, "wb") as f:
            f.write(data)


def ranked(counter):
    """Most frequent first, ties alphabetical: the line order that gives a word its ID."""
    return sorted(counter.items(), key=lambda kv: (-kv[1], kv[0]))


def freq_lines(pairs):
    return "".join("%s\t%d\n" % kv for kv in pairs)


def words_of(doc):
    return [t for t in doc["tokens"] if WORD.match(t)]


def cooc_counts(docs, focal, vocab_index, d, sliding):
    counts = [0] * len(vocab_index)
    low, high = (max(1, d - 2), d + 2) if sliding else (1, d)
    for doc in docs:
        toks = doc["tokens"]
        for p, tok in enumerate(toks):
            if tok != focal:
                continue
            for q in range(p - high, p + high + 1):
                if 0 <= q < len(toks) and low <= abs(q - p) and toks[q] in vocab_index:
                    counts[vocab_index[toks[q]]] += 1
    return counts


def gini(values):
    n, total = len(values), sum(values)
    if total == 0:
        return 0.0
    return sum(abs(a - b) for a in values for b in values) / (2.0 * n * total)


def stdev(values):
    mean = sum(values) / float(len(values))
    return math.sqrt(sum((v - mean) ** 2 for v in values) / len(values))


def num(x):
    return ("%.6f" % x).rstrip("0").rstrip(".")


def build(out):
    docs = read_documents()
    deps, www = os.path.join(out, "dependencies"), os.path.join(out, "www")
    ini = ["# Stand-in corpora computed by stubs/corpus-server/make_corpora.py",
           "# name,minFreq,n,onWeb,gzipped,slidingWindow,super,distances,donut"]
    for c in CORPORA:
        name, ic, gz = c["name"], c["name"].lower(), c["gzipped"]
        cdocs = sorted((d for d in docs if d["corpus"] == name), key=lambda d: (d["year"], d["doc"]))
        years = sorted(set(d["year"] for d in cdocs))
        by_year = {y: [d for d in cdocs if d["year"] == y] for y in years}
        freqs = Counter(w for d in cdocs for w in words_of(d))
        main = [kv for kv in ranked(freqs) if kv[1] >= c["min_freq"]]
        rare = [kv for kv in ranked(freqs) if kv[1] < c["min_freq"]]
        vocab_index = {w: i for i, (w, _) in enumerate(main)}
        n = sum(freqs.values())
        flags = "y,%s,%s" % ("y" if gz else "n", "y" if c["sliding"] else "n")
        ini.append("%s,%d,%d,%s,%s,%s,y" % (name, c["min_freq"], n, flags, "y" if c["sliding"] else "n",
                                            "/".join(map(str, DISTANCES))))
        write(os.path.join(deps, name + "_freqs.txt"), freq_lines(main))
        if rare:
            write(os.path.join(deps, name + "_rare_freqs.txt"), freq_lines(rare))
        if c["sliding"]:
            for y in years:
                yfreqs = Counter(w for d in by_year[y] for w in words_of(d))
                write(os.path.join(deps, name + " freqs", "%d_freqs.txt" % y), freq_lines(ranked(yfreqs)))
                ini.append("~%s %d,%d,%d,%s" % (name, y, c["min_freq"], sum(yfreqs.values()), flags))
        ids = {w: "%06d" % i for i, (w, _) in enumerate(main)}
        ids.update({w: "-%06d" % (i + 100) for i, (w, _) in enumerate(rare)})
        genres = sorted(set(d["genre"] for d in cdocs))
        for word, wid in ids.items():
            # co-occurrence counts, one file per distance
            for dist in DISTANCES:
                if c["sliding"]:
                    text = "".join("!%d\n" % y + "".join("%d\n" % v for v in cooc_counts(by_year[y], word, vocab_index, dist, True))
                                   for y in years)
                else:
                    text = "".join("%d\n" % v for v in cooc_counts(cdocs, word, vocab_index, dist, False))
                write(os.path.join(www, "counts", ic + "..clean", "dist_%d" % dist, "%s.%s.csv" % (wid, word)), text, gz)
            # statistics, a line a year
            per_doc = {y: [d["tokens"].count(word) for d in by_year[y]] for y in years}
            stats = {
                "docs": "".join("%d\n" % sum(1 for v in per_doc[y] if v) for y in years),
                "stdev": "".join(num(stdev(per_doc[y])) + "\n" for y in years),
                "gini": "".join(num(gini(per_doc[y])) + "\n" for y in years),
                "spec": "\t".join(genres) + "\n",
            }
            for y in years:
                row = []
                for g in genres:
                    gdocs = [d for d in by_year[y] if d["genre"] == g]
                    total = sum(len(words_of(d)) for d in gdocs)
                    row.append(num(1e6 * sum(d["tokens"].count(word) for d in gdocs) / total) if total else "0")
                stats["spec"] += "\t".join(row) + "\n"
            for stat, text in stats.items():
                write(os.path.join(www, ic + ".." + stat, "%s.%s.txt" % (stat, word)), text, gz)
            # word index: "#<year>-<docID>" and the word's token positions, per document
            index = "\n"
            for d in cdocs:
                positions = [str(p) for p, t in enumerate(d["tokens"]) if t == word]
                if positions:
                    index += "#%d-%d\n%s\n" % (d["year"], d["doc"], " ".join(positions))
            write(os.path.join(www, "indices", ic + "-index", word[:2], word + "_idx.txt"), index, True)
        for d in cdocs:
            write(os.path.join(www, "metadata", ic, "%s.txt" % d["indexed"]), "\t".join(str(d[f]) for f in c["fields"]) + "\n")
            for chunk in range(0, len(d["tokens"]), CHUNK):
                write(os.path.join(www, "_corpora", ic, "e%d" % d["year"], "%s-%s-%d.txt" % (ic, d["indexed"], chunk // CHUNK)),
                      " ".join(d["tokens"][chunk:chunk + CHUNK]))
    write(os.path.join(deps, "prirofencorpusdetails", "sample.ini"), "\n".join(ini) + "\n")


if __name__ == "__main__":
    build(sys.argv[1])
