#!/bin/bash
# すべてをビルドし、Mono上のxunit.consoleでテストを実行する（フォームのテストのためXvfbを使う）
set -e
cd "$(dirname "$0")/.."
dotnet build BackEnd.slnx
runner=$(find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48" -name xunit.console.exe)
cd tests/bin/Debug
MONO_IOMAP=all xvfb-run -a mono "$runner" Tests.dll -noshadow "$@"
