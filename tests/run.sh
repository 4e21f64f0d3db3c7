#!/usr/bin/env bash
# Builds everything and runs all the tests under Mono; starts Xvfb (with a window manager, so
# that forms become active as on a desktop) when DISPLAY is unset.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build MallLauncher.slnx -c Release -v q -nologo
runner=$(ls "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :97 -screen 0 1024x768x24 >/dev/null 2>&1 &
  xvfb=$!
  export DISPLAY=:97
  sleep 2
  openbox >/dev/null 2>&1 &
  wm=$!
  trap 'kill $wm $xvfb' EXIT
  sleep 1
fi
# 保存データはテスト用の一時フォルダへ（Mono は ApplicationData を XDG_CONFIG_HOME から取る）
data=$(mktemp -d)
export XDG_CONFIG_HOME=$data/config XDG_DATA_HOME=$data/data
export MONO_IOMAP=all MONO_BROWSER_ENGINE=webkit
out=tests/MallLauncher.Tests/bin/Release/net48
export MONO_PATH=$PWD/$out   # mono-webkit.dll の場所
status=0
mono "$runner" $out/MallLauncher.Tests.dll -parallel none -noappdomain "$@" | tee "$data/log" || status=$?
# 最後に「N passed, N failed」の形で結果を書く
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$data/log" |
  while read -r total errors failed skipped; do
    echo "tests: $((total - failed - skipped)) passed, $((failed + errors)) failed, $skipped skipped"
  done
exit $status
