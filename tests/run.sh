#!/usr/bin/env bash
# Builds every project, then runs every test. The game runs once per process, so each test class
# that starts the game inside the test process runs in a test process of its own.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build Runers.slnx
games="RunTests MenuTests TutorialTests StartingSpellTests"
others=""
for g in $games; do others="$others&FullyQualifiedName!~Runers.Tests.$g"; done
dotnet test Runers.slnx --no-build --filter "${others#&}"
for g in $games; do
    dotnet test Runers.slnx --no-build --filter "FullyQualifiedName~Runers.Tests.$g"
done
