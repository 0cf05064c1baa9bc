#!/usr/bin/env python3
"""Keeps the library building: adds the given first-commit files to their part's Compile.props,
then builds NorreLia/NorreLia.csproj and drops every listed file that has a compile error, until
the build is clean.  Usage: tools/prune.py [PATH_OR_GLOB ...]"""
import glob, os, re, subprocess, sys

ROOT = os.path.dirname(os.path.dirname(os.path.abspath(__file__)))
PARTS = ["001_NorreLia", "002_NorreLiaApplicationSetting", "003_NorreLia"]
ITEM = '    <Compile Include="$(MSBuildThisFileDirectory){}" />'

def read(part):
    text = open(os.path.join(ROOT, part, "Compile.props"), encoding="utf-8").read()
    return re.findall(r'Include="\$\(MSBuildThisFileDirectory\)([^"]+)"', text)

def write(part, files):
    body = "\n".join(ITEM.format(f) for f in sorted(set(files)))
    with open(os.path.join(ROOT, part, "Compile.props"), "w", encoding="utf-8") as out:
        out.write("<Project>\n  <!-- Files of this part that are in the build. -->\n  <ItemGroup>\n"
                  + (body + "\n" if body else "") + "  </ItemGroup>\n</Project>\n")

def build():
    cmd = ["dotnet", "build", os.path.join(ROOT, "NorreLia", "NorreLia.csproj"), "-nologo", "-v:q", "-clp:NoSummary"]
    out = subprocess.run(cmd, capture_output=True, text=True).stdout
    bad = set()
    for m in re.finditer(r"^(.+?\.cs)\(\d+,\d+\): error", out, re.M):
        bad.add(os.path.relpath(os.path.realpath(m.group(1).strip()), ROOT))
    return bad, out

def main():
    lists = {p: read(p) for p in PARTS}
    for pattern in sys.argv[1:]:
        for path in glob.glob(os.path.join(ROOT, pattern), recursive=True):
            rel = os.path.relpath(os.path.realpath(path), ROOT)
            part = rel.split("/")[0]
            if part in lists and rel.endswith(".cs") and rel[len(part) + 1:] not in lists[part]:
                lists[part].append(rel[len(part) + 1:])
    for p in PARTS:
        write(p, lists[p])
    while True:
        bad, out = build()
        dropped = 0
        for p in PARTS:
            keep = [f for f in lists[p] if f"{p}/{f}" not in bad]
            dropped += len(lists[p]) - len(keep)
            lists[p] = keep
            write(p, keep)
        print(f"dropped {dropped}; listed {sum(len(v) for v in lists.values())}", flush=True)
        if not dropped:
            if " error " in out or "error" in out.lower() and "0 Error" not in out:
                errors = [l for l in out.splitlines() if ": error " in l]
                if errors:
                    print("\n".join(sorted(set(errors))[:50]))
                    sys.exit(1)
            return

main()
