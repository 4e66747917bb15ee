#!/bin/sh
# Builds the program, then runs it under mono against a registry in a fresh temporary folder.
cd "$(dirname "$0")/.." || exit 2
dotnet build src || exit 2
export MONO_REGISTRY_PATH="$(mktemp -d)"
key=$MONO_REGISTRY_PATH/LocalMachine/software/microsoft/cryptography
passed=0 failed=0
check() { # case, expected output, expected exit code
  out=$(mono src/bin/Debug/net48/MachineIdentifier.exe 2>&1)
  rc=$?
  if [ "$out" = "$2" ] && [ $rc = "$3" ]; then passed=$((passed + 1))
  else failed=$((failed + 1)); echo "FAIL $1: got '$out' exit $rc"; fi
}
check "no key" "" 1
mkdir -p "$key"
check "no MachineGuid" "" 1
echo '<values><value name="MachineGuid" type="string">2aabfe22-8f21-9e9c-b0eb-53f16947ccf2</value></values>' > "$key/values.xml"
check "MachineGuid" 2aabfe22-8f21-9e9c-b0eb-53f16947ccf204 0
rm -rf "$MONO_REGISTRY_PATH"
echo "$passed passed, $failed failed"
[ $failed = 0 ]
