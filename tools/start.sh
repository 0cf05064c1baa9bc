#!/usr/bin/env bash
# Starts one of the programs under Mono on this machine.
#   tools/start.sh acad [input-file]   the AutoCAD stand-in console with NorreLia.dll loaded (its
#                                      windows in xvfb-run when there is no DISPLAY)
#   tools/start.sh launcher            the launcher window (in xvfb-run when there is no DISPLAY)
#   tools/start.sh licence             the licence-check program (its message in xvfb-run when
#                                      there is no DISPLAY)
#   tools/start.sh registry            only writes the registry values
# First it writes into Mono's registry the values that the installer and the host would write on
# Windows, taken from tools/machine.settings (or the file named by NORRELIA_SETTINGS).
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
settings=${NORRELIA_SETTINGS:-$root/tools/machine.settings}
export MONO_IOMAP=all
# Mono keeps HKEY_LOCAL_MACHINE under $MONO_REGISTRY_PATH/LocalMachine.
export MONO_REGISTRY_PATH=${MONO_REGISTRY_PATH:-$HOME/.mono/registry}

declare -A set
while IFS= read -r line || [ -n "$line" ]; do
  line=${line%$'\r'}
  case "$line" in ''|'#'*) continue ;; esac
  set[${line%%=*}]=${line#*=}
done < "$settings"

folder=${set[install_folder]}
case "$folder" in /*) ;; *) folder=$root/$folder ;; esac

xml() { local s=$1; s=${s//&/&amp;}; s=${s//</&lt;}; s=${s//>/&gt;}; s=${s//\"/&quot;}; printf '%s' "$s"; }

# write KEY NAME VALUE ...: the string values of one key under HKEY_LOCAL_MACHINE, in the form
# Mono's registry keeps them (a folder a key, lower-case names, a values.xml in each).
write() {
  local key=${1//\\//}; shift
  local dir
  dir=$MONO_REGISTRY_PATH/LocalMachine/$(printf '%s' "$key" | tr '[:upper:]' '[:lower:]')
  mkdir -p "$dir"
  local file=$dir/values.xml
  # Values already there under other names are kept.
  local keep=""
  if [ -f "$file" ]; then
    keep=$(python3 - "$file" "$@" <<'PY'
import sys, xml.etree.ElementTree as ET
names = set(sys.argv[2::2])
for v in ET.parse(sys.argv[1]).getroot():
    if v.get("name") not in names:
        print(ET.tostring(v, encoding="unicode").strip())
PY
)
  fi
  {
    echo "<values>"
    [ -n "$keep" ] && echo "$keep"
    while [ $# -ge 2 ]; do
      printf '<value name="%s"\ntype="string">%s</value>\n' "$(xml "$1")" "$(xml "$2")"
      shift 2
    done
    echo "</values>"
  } > "$file.tmp"
  mv "$file.tmp" "$file"
}

write "${set[product_key]}" LOCATION "$folder" "SERIAL NUMBER" "${set[serial_number]}" "CUSTOMER KEY" "${set[customer_key]}"
write "${set[host_product_key]}\\Applications\\AcdRef" DESCRIPTION "${set[host_description]}"

run_window() {
  if [ -z "${DISPLAY:-}" ]; then xvfb-run -a mono "$@"; else mono "$@"; fi
}

program=${1:-}
[ $# -gt 0 ] && shift
case "$program" in
  acad)     run_window "$root/stubs/AutoCAD/acad/bin/Debug/acad.exe" "$root/NorreLia/bin/Debug/NorreLia.dll" "$@" ;;
  launcher) run_window "$root/LanraRixStartup/bin/Debug/LanraRixStartup.exe" "$@" ;;
  licence)  run_window "$root/NorreLia.Executable/bin/Debug/NorreLia.Executable.exe" "$@" ;;
  registry) ;;
  *) echo "usage: tools/start.sh acad|launcher|licence|registry [args]" >&2; exit 2 ;;
esac
