# Writes the example form "EX-1" as an enhanced metafile (EMF): ruled lines, box outlines and
# labels. The labels are drawn as runs of 1-pixel lines taken from ImageMagick's rendering of the
# text, because the metafile player under Mono draws lines but no text records.
import struct, subprocess, sys
W, H = 816, 1056
recs = []
def rec(t, data): recs.append(struct.pack('<II', t, 8 + len(data)) + data)
def line(x1, y1, x2, y2):
    rec(27, struct.pack('<ii', x1, y1)); rec(54, struct.pack('<ii', x2, y2))
def rect(l, t, r, b):
    line(l, t, r, t); line(r, t, r, b); line(r, b, l, b); line(l, b, l, t)
def text(x, y, s, size=14):
    pbm = subprocess.run(['convert', '-background', 'white', '-fill', 'black', '-font', 'DejaVu-Sans',
        '-pointsize', str(size), 'label:' + s, '-threshold', '60%', 'pbm:-'], capture_output=True, check=True).stdout
    parts = pbm.split(b'\n', 2)
    w, h = map(int, parts[1].split()); bits = parts[2]; rowbytes = (w + 7) // 8
    runs = []
    for row in range(h):
        col = 0
        while col < w:
            if bits[row * rowbytes + col // 8] & (0x80 >> (col % 8)):
                start = col
                while col < w and bits[row * rowbytes + col // 8] & (0x80 >> (col % 8)): col += 1
                runs.append((x + start, y + row, x + col, y + row))
            else:
                col += 1
    for r in runs: line(*r)
rec(38, struct.pack('<IIiiI', 1, 0, 1, 0, 0)); rec(37, struct.pack('<I', 1))   # a black 1-pixel pen
rect(40, 40, 776, 1016)
text(60, 56, "Form EX-1   Example Quarterly Return", 20)
text(60, 100, "Employer name", 11); rect(200, 94, 760, 120)
text(60, 130, "EIN", 11); rect(200, 124, 400, 150)
rows = ["1  Wages", "2  Tips", "3  Total wages (lines 1 + 2)", "4  Tax rate", "5  Tax (line 3 x line 4)",
        "6  Deposits made", "7  Balance due (line 5 - line 6, not less than 0)", "8  Check if this is a final return"]
for i, label in enumerate(rows):
    y = 170 + 40 * i
    line(40, y + 36, 776, y + 36); text(60, y + 12, label, 13); rect(560, y + 6, 760, y + 32)
text(60, 506, "Amount you owe (from line 7)", 13); rect(560, 500, 760, 526)
text(60, 560, "Sign here", 11); line(140, 576, 500, 576)
rec(14, struct.pack('<III', 0, 0, 20))
body = b''.join(recs)
hdr = struct.pack('<II', 1, 88) + struct.pack('<iiii', 0, 0, W - 1, H - 1) + struct.pack('<iiii', 0, 0, 21590, 27940) \
    + struct.pack('<IIIIHHIII', 0x464D4520, 0x10000, 88 + len(body), len(recs) + 1, 2, 0, 0, 0, 0) + struct.pack('<iiii', W, H, 216, 279)
open(sys.argv[1], 'wb').write(hdr + body)
