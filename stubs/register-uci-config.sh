#!/bin/bash
# Stand-in for the client install that sets UciCfgFile: writes that value, the path of a
# uci.config, into Mono's registry (a folder tree).
# Usage: stubs/register-uci-config.sh <path of uci.config>
set -e
strKeyDir="${MONO_REGISTRY_PATH:-/etc/mono/registry}/LocalMachine/software/wow6432node/rocket software/uniclient/uci"
mkdir -p "$strKeyDir"
echo "<values><value name=\"UciCfgFile\" type=\"string\">$1</value></values>" > "$strKeyDir/values.xml"
