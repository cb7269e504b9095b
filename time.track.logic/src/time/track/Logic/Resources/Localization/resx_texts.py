#!/usr/bin/env python3
"""Gives Resx.resx's values their texts (run from the repository root; a second run changes nothing).

A key whose Designer property keeps a doc comment ("Looks up a localized string similar to ...") takes
that text, whatever its value held; any other key whose value is its own key takes its own words, spaced and in sentence case ("InvalidUserNameOrPassword"
-> "Invalid user name or password"). A text that its callers format (string.Format(Resx.X, a, b), a
report's page info Format; a comment's text only string.Format's) holds the placeholders they fill, in their order: the key's numbers become
them ("Page0Of1" -> "Page {0} of {1}", a grid pager's "Page02Records" -> "Page {0} of {1} ({2} records)"), the
rest follow at the end. Keys that stand for ids (GUIDs) stay.

Keys that the back office asks and no resource holds (its menu entries, GeneralUtils.GetResourceByName and
the screens' GetResource over it, LanguageResource.Get, lg.sl, the PHC screens' Global.ResMan, Variables', FormMain.resources' and
FormMain.GetLanguageMessage's texts, and the column names FormMain.InitializeLanguageResourceRoot
looks up, which show the key or nothing) and the portal's menu entries (MasterPage)
are added with their words; a word
run together in capitals ("NODATATOEXPORT") is split into the words of the other keys ("No data to export").
A key spelled as a control's or a screen's name ("SIMPLEBUTTONCREATEFILE", "checkEditCyclic") takes the text of
the key that names what it shows (NAMED: "CreateFile"). A key held in another case is not added again
(names differ in more than case; Resx's lookup ignores case). With --list the script only prints those keys.
"""
import glob, html, os, re, sys

HERE = os.path.dirname(os.path.abspath(__file__))
RESX = os.path.join(HERE, "Resx.resx")
GUID = re.compile(r"^[0-9a-fA-F]{8}-[0-9a-fA-F]{4}-[0-9a-fA-F]{4}-[0-9a-fA-F]{4}-[0-9a-fA-F]{12}$")
WORD = re.compile(r"[A-Z]+(?=[A-Z][a-z])|[A-Z]?[a-z]+|[A-Z]+|\d+")


def doc_texts():
    texts = {}
    for path in glob.glob(os.path.join(HERE, "Resx*.cs")):
        source = open(path, encoding="utf-8-sig").read()
        for m in re.finditer(r"similar to ((?:(?!</summary>).)*?)\s*/// </summary>\s*(?:\[[^\]]*\]\s*)*public static string\s+(\w+)", source, re.S):
            # A comment's further lines are "///" and the value's line as it stands (blank ones too).
            text = re.sub(r"\r?\n[ \t]*///", "\n", m.group(1))
            if "[rest of string was truncated]" not in text:
                texts[m.group(2)] = html.unescape(text[:-1] if text.endswith(".") else text)
    return texts


def format_arguments(root):
    """The number of values each key's callers fill in: by string.Format, and as a report's page info or
    a grid pager's text (which a Designer comment's text need not show); a key that is shown anywhere
    else as it stands (a caption, a menu entry, another text's value) fills none."""
    counts, shown, plain = {}, {}, set()
    for path in glob.glob(os.path.join(root, "**", "*.cs"), recursive=True):
        if "/bin/" in path or "/obj/" in path or path.startswith(HERE):
            continue
        source = open(path, encoding="utf-8-sig", errors="replace").read()
        filled = set()
        for m in re.finditer(r'[Ff]ormat\(\s*(?:(?:[\w.]*\.)?Resx\.(\w+)|(?:\w+(?:\(\))?\.)*(?:Rm_GetString|GetString|GetResourceByName|GetLanguageMessage)\(\s*"([^"]+)"[^()]*\)(?:\.ToString\(\))?)\s*,', source):
            depth, args, i = 1, 1, m.end()
            while i < len(source) and depth:
                c = source[i]
                if c in "([{":
                    depth += 1
                elif c in ")]}":
                    depth -= 1
                elif c == "," and depth == 1:
                    args += 1
                elif c == '"':
                    i = source.index('"', i + 1)
                i += 1
            key = m.group(1) or m.group(2)
            counts[key] = max(counts.get(key, 0), args)
            filled.add(m.start(1) if m.group(1) else m.start(2))
        for m in re.finditer(r"\.Format\s*=\s*(?:[\w.]*\.)?Resx\.(\w+)", source):
            shown.setdefault(m.group(1), 2)  # page info: page number, page count
            filled.add(m.start(1))
        for m in re.finditer(r"Summary\.\w*Text\s*=\s*(?:[\w.]*\.)?Resx\.(\w+)", source):
            shown.setdefault(m.group(1), 3)  # grid pager: page, page count, row count
            filled.add(m.start(1))
        for m in re.finditer(r'Resx\.(\w+)\b|"(\w+)"', source):
            line = source[source.rfind("\n", 0, m.start()) + 1:m.start()]
            if (m.start(1) if m.group(1) else m.start(2)) not in filled and "const string" not in line and "//" not in line:
                plain.add((m.group(1) or m.group(2)).lower())
    counts = {key: n for key, n in counts.items() if key.lower() not in plain}
    return counts, dict(shown, **counts)


def words(key):
    parts = WORD.findall(key)
    out = []
    for i, w in enumerate(parts):
        if len(w) > 1 and w.isupper() or w.isdigit():
            out.append(w)
        else:
            out.append(w.capitalize() if i == 0 else w.lower())
    return " ".join(out)


# Keys whose Designer comment tells another thing than what the code shows with them: the vacations
# reports' month headings (January3) and the calendars' months (October) read their month, their weekdays
# (Monday3) their day, the telework list's count of pictures its heading; Tuesday and Thursday (a Portuguese
# comment: "Terça", "Quinta") are the English day the reports show beside the other days'.
SHOWN = dict({month + "3": month for month in ("January", "February", "March", "April", "May", "June", "July",
                                               "August", "September", "October", "November", "December", "Monday", "Wednesday", "Saturday")},
             October="October", NoCaptures="No. captures", Tuesday="Tuesday", Thursday="Thursday")


def with_placeholders(text, count):
    n = 0
    pager = re.match(r"(.*?) ?\b0%d\b ?(.*)$" % (count - 1), text) if count == 3 else None
    if pager:
        # "Page02Records": page {0} of {1}, {2} rows
        return "%s {0} of {1} ({2} %s)" % (pager.group(1), pager.group(2))
    digits = sorted(set(re.findall(r"\b\d\b", text)))
    if count and "{0}" not in text and digits == [str(i) for i in range(len(digits))] and len(digits) <= count:
        # "Disapproved vacations of the year 1 for the employee 0": each number is its own placeholder
        text = re.sub(r"\b(\d)\b", r"{\1}", text)
        text += "".join(" {%d}" % i for i in range(len(digits), count))
    elif count and "{0}" not in text:
        def number(m):
            nonlocal n
            if n >= count:
                return m.group(0)
            n += 1
            return "{%d}" % (n - 1)
        text = re.sub(r"\b\d\b", number, text)
        text += "".join(" {%d}" % i for i in range(n, count))
    return text


def asked_keys(root, held):
    """The keys the back office's lookups ask that no resource holds (GetResourceByName: for a
    LABEL_ name, the key of its words, the one it reads second)."""
    src = os.path.join(root, "time.track", "src")
    asked = set()
    menu = open(os.path.join(src, "FormMain.cs"), encoding="utf-8-sig").read()
    screens = re.findall(r'\{ ListMenus\.(\w+), "\w+" \}', menu.split("menuTexts")[0])
    texts = dict(re.findall(r'\{ ListMenus\.(\w+), "(\w+)" \}', menu.split("menuTexts = new")[1].split("};")[0]))
    asked.update(texts.get(m, m) for m in screens)
    for path in glob.glob(os.path.join(src, "**", "*.cs"), recursive=True):
        source = open(path, encoding="utf-8-sig", errors="replace").read()
        asked.update(re.findall(r'(?:getResourceMananger\(\)\.GetString|GetLanguageMessage|LanguageResource\.Get|lg\.sl|Global\.ResMan\.GetString)\("([^"]+)"', source))
        asked.update(re.findall(r'\bcv\.is_\w+\(.*, "(\w+)"\);', source))  # classvalidations' warnings, read through lg.sl
        # FormMain.resources is Resx too; a designer key ("x.Text") and a format string stay without words.
        asked.update(re.findall(r'(?<!FormatString = )FormMain\.resources\.GetString\("(\w+)"', source))
        # main.resourceManager is Resx too, asked for a control's caption as "name.Text" (a generic name aside).
        asked.update(re.findall(r'resourceManager\.GetString\("(\w*[A-Za-z](?:\.(?:Text|Caption))?)"', source))
        # A key taken from a list of names: string[] names = { ... } or foreach (string name in new[] { ... })
        for name in re.findall(r'(?:getResourceMananger\(\)\.GetString|FormMain\.resources\.GetString|GetLanguageMessage|GetResourceByName)\((\w+)', source):
            for m in re.finditer(r'(?:string\[\] %s =\s*|foreach \(string %s in new\[\] )\{([^}]*)\}' % (name, name), source):
                asked.update(re.findall(r'"([^"]+)"', m.group(1)))
        # FormMain.InitializeLanguageResourceRoot gives a grid's or a tree's columns the resource of their name.
        if "InitializeLanguageResourceRoot(" in source:
            for sibling in glob.glob(re.sub(r"\.[\w.]*cs$", "", path) + ".*cs"):
                asked.update(re.findall(r'\.Name = "((?:gridColumn|treeListColumn)\w+)"', open(sibling, encoding="utf-8-sig", errors="replace").read()))
        names = re.findall(r'(?:GetResourceByName|GetResource|getResourceMensage|getResource)\("([^"]+)"', source)
        # A screen's own Text(key) over Resx (DevicesInfo, DeviceLogsSynchronize) shows the key where Resx has none.
        if "private static string Text(string key)" in source:
            names += re.findall(r'\bText\("([^"]+)"\)', source)
        # A list's entries read the resource that names each one: { "Class", "Key" } in a ...Texts dictionary (ImportExport).
        for m in re.finditer(r'Dictionary<string, string> \w+Texts = new Dictionary<string, string>\s*\{(.*?)\};', source, re.S):
            asked.update(re.findall(r'\{ "\w+", "(\w+)" \}', m.group(1)))
        for m in re.finditer(r"GetMaxTextSize\(new string\[\] \{([^}]*)\}", source):
            names += re.findall(r'"([^"]+)"', m.group(1))
        for name in names:
            second = "".join(w.capitalize() for w in name.replace("LABEL_", "").split("_"))
            if name not in held and second not in held:
                asked.add(second if name.startswith("LABEL_") else name)
    # The portal's menu entries: MasterPage shows a title key's text, or the key where Resx has none.
    master = open(os.path.join(root, "time", "src", "MasterPage.Master.cs"), encoding="utf-8-sig").read()
    asked.update(re.findall(r'\{ "[^"]*", "[^"]*", "([A-Z][a-z0-9]*[A-Z][A-Za-z0-9]*)", "[^"]*" \}', master))
    # Resource names differ in more than case (the lookup ignores case: "CLOSE" reads "Close").
    lower = {key.lower() for key in held}
    return sorted({key.lower(): key for key in sorted(asked, reverse=True) if key.lower() not in lower}.values())


def vocabulary(keys, content):
    """The words of the keys and of their texts."""
    vocab = set()
    for key in list(keys) + re.findall(r"<value>([^<]*)</value>", content):
        vocab.update(w.lower() for w in re.findall(r"[A-Z]?[a-z]+", key) if len(w) > 3)
    return vocab | {"to", "of", "in", "by", "no", "at", "is", "or", "id", "all", "not", "day", "end", "new", "add", "and", "for", "designer", "initiative", "simulate", "params", "comparison"}


def split_capitals(word, vocab):
    """A run of capitals in lower case, split into known words (or their plurals) where that
    leaves few letters unknown."""
    lower = word.lower()
    best = [(0, [])] + [None] * len(lower)
    for end in range(1, len(lower) + 1):
        for start in range(end):
            if best[start] is None:
                continue
            piece = lower[start:end]
            known = piece in vocab or piece[:-1] in vocab and piece.endswith("s")
            cost = best[start][0] + (1 if known else 1 + len(piece))
            if best[end] is None or cost < best[end][0]:
                best[end] = (cost, best[start][1] + [piece])
    pieces = best[-1][1]
    # A word that leaves a letter or two unknown ("come rs") stays whole.
    unknown = [p for p in pieces if not (p in vocab or p[:-1] in vocab and p.endswith("s"))]
    return lower if any(len(p) < 3 for p in unknown) else " ".join(pieces)


def added_text(key, vocab):
    parts = []
    # A control's key ("SimpleButtonAdd", "sbClose", "gridColumnDate", "msgError", "f_browse") shows the words after its type.
    key = re.sub(r"\.(?:Text|Caption)$", "", key)
    key = re.sub(r"^(?:(?:SimpleButton|simpleButton|sb|btt|bt|gridColumn|treeListColumn|checkEdit|msg|str|txt)(?=[A-Z])|f_|bt_)", "", key)
    for w in WORD.findall(key):
        parts.append(split_capitals(w, vocab) if w.isupper() and len(w) > 3 or w.islower() and len(w) > 7 else w)
    if key.upper() == key and len(key) > 3:
        parts = [w.lower() for w in parts]  # "USER_DAY_RESUME_SEARCH": no word of it is an acronym
    return words(" ".join(parts).replace(" ", "_")) if parts else key


# A key spelled as a control's or a screen's name takes the text of the key that names what it shows.
NAMED = {
    "SIMPLEBUTTONCREATEFILE": "CreateFile", "checkEditCyclic": "CyclicSequence", "layoutControlGroupProfile": "Profile",
    "RPTSCALERICHEDITGENERATEREPORT": "GenerateReport", "USER_DAY_RESUME_SEARCH": "Search", "USER_DAY_RESUME_RECALCULATE": "Recalculate",
    "ACRSACCESSRULESWINDOWSCALEEMPLOYEE": "Scale", "RPTEMPLOYEESSCALESSCALES": "Scales", "SETUPTIMEUNITINDEX3": "AbsenceInfo",
    "GRID_USERDAYRESUMEEXPECTEDHOURS": "ExpectedHours", "GRID_USERDAYRESUMEEFECTIVEHOURS": "EffectiveHours",
    "GRID_USERDAYRESUMEEXTRA_HOURS": "ExtraHours", "GRID_USERDAYRESUMEABSENCEINFO": "AbsenceInfo",
    "plugin-simulatenexus_main_not_responding_title": "PleaseWait", "plugin-simulatenexus_main_not_responding": "Loading",
    "ALERT_SKILL_NAME": "Competence", "ALERT_START_DATE": "StartDate", "ALERT_FINISH_DATE": "EndDate",
    "caption_EditSchedule": "Holiday", "caption_information": "Information",
    # The extra hours' grid (GRILL: grilla) heads its first two columns, the name and the number.
    "GRILLFIRSTNAME": "Name", "GRILLLELASTNAME": "Number",
}


def main():
    root = os.path.normpath(os.path.join(HERE, *[".."] * 7))
    docs, (formats, counts) = doc_texts(), format_arguments(root)
    content = open(RESX, encoding="utf-8-sig").read()
    held = set(re.findall(r'<data name="([^"]+)"', content))
    missing = asked_keys(root, held)
    if "--list" in sys.argv:
        for key in missing:
            print(key)
        return
    vocab = vocabulary(held, content)
    for key in missing:
        text = with_placeholders(docs.get(key) or added_text(key, vocab), (formats if key in docs else counts).get(key, 0))
        entry = '  <data name="%s" xml:space="preserve">\n    <value>%s</value>\n  </data>\n' % (html.escape(key), html.escape(text, quote=False))
        after = [m for m in re.finditer(r'  <data name="([^"]+)"', content) if html.unescape(m.group(1)) > key]
        at = after[0].start() if after else content.rindex("</root>")
        content = content[:at] + entry + content[at:]

    def value(m):
        key = m.group(2)
        if key in SHOWN:
            return m.group(1) + m.group(3) + html.escape(SHOWN[key], quote=False) + m.group(5)
        # A value made of the key's words (with or without placeholders) is made again.
        made = re.sub(r" ?\{\d+\}", "", html.unescape(m.group(4))) in (key, words(key))
        if key not in docs and not made or GUID.match(key):
            return m.group(0)
        text = with_placeholders(docs.get(key) or words(key), (formats if key in docs else counts).get(key, 0))
        return m.group(1) + m.group(3) + html.escape(text, quote=False) + m.group(5)

    content = re.sub(r'(<data name="([^"]+)" xml:space="preserve">\s*)(<value>)([^<]*)(</value>)', value, content)
    texts = {name.lower(): text for name, text in re.findall(r'<data name="([^"]+)" xml:space="preserve">\s*<value>([^<]*)</value>', content)}
    content = re.sub(r'(<data name="(%s)" xml:space="preserve">\s*<value>)[^<]*(</value>)' % "|".join(map(re.escape, NAMED)),
                     lambda m: m.group(1) + texts[NAMED[m.group(2)].lower()] + m.group(3), content)
    open(RESX, "w", encoding="utf-8").write(content)


if __name__ == "__main__":
    main()
