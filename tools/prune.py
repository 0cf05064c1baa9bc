#!/usr/bin/env python3
"""Keeps the library building.  Usage: tools/prune.py LIST [PATH_OR_GLOB ...]
LIST is one of the Compile*.props files that list the parts' files in the build (for example
003_NorreLia/Compile.Core.props).  Adds the given files to LIST, then builds NorreLia.csproj and
drops every file of LIST that has a compile error, until the build is clean.  Errors left in files
of other lists are printed and end it with exit 1."""
import glob, os, re, subprocess, sys

ROOT = os.path.dirname(os.path.dirname(os.path.abspath(__file__)))
ITEM = '    <Compile Include="$(MSBuildThisFileDirectory){}" />'

def read(lst):
    text = open(lst, encoding="utf-8").read()
    return re.findall(r'<Compile Include="\$\(MSBuildThisFileDirectory\)([^"]+)"', text)

def write(lst, files):
    body = "".join(ITEM.format(f) + "\n" for f in sorted(set(files)))
    # EmbeddedResource items of the list are kept as they stand.
    res = "".join(l + "\n" for l in open(lst, encoding="utf-8").read().splitlines() if "<EmbeddedResource " in l)
    with open(lst, "w", encoding="utf-8") as out:
        out.write("<Project>\n  <!-- Files of this part that are in the build. -->\n  <ItemGroup>\n"
                  + body + res + "  </ItemGroup>\n</Project>\n")

def build():
    cmd = ["dotnet", "build", os.path.join(ROOT, "NorreLia", "NorreLia.csproj"), "-nologo", "-v:q", "-clp:NoSummary"]
    out = subprocess.run(cmd, capture_output=True, text=True).stdout
    errors = sorted({l.strip() for l in out.splitlines() if ": error " in l})
    bad = {os.path.realpath(m.group(1).strip()) for l in errors for m in [re.match(r"(.+?\.cs)\(\d+,\d+\): error", l)] if m}
    return bad, errors

def main():
    lst = os.path.realpath(sys.argv[1])
    base = os.path.dirname(lst)
    files = read(lst)
    for pattern in sys.argv[2:]:
        for path in sorted(glob.glob(pattern, recursive=True)):
            rel = os.path.relpath(os.path.realpath(path), base)
            if rel.endswith(".cs") and not rel.startswith("..") and rel not in files:
                files.append(rel)
    write(lst, files)
    while True:
        bad, errors = build()
        keep = [f for f in files if os.path.realpath(os.path.join(base, f)) not in bad]
        print(f"dropped {len(files) - len(keep)}; listed {len(keep)}", flush=True)
        for f in files:
            if f not in keep:
                print("  dropped", f)
        if len(keep) == len(files):
            if errors:
                print("\n".join(errors[:60]))
                sys.exit(1)
            return
        files = keep
        write(lst, files)

main()
