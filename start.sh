#!/usr/bin/env bash
# Starts PurchaseOrderSystem on the stand-in BizTalk host, its ports bound to FOLDER/In, FOLDER/Ack and
# FOLDER/Out, its event-log traces written under FOLDER/EventLog. It runs until stopped.
set -e
dir=$(realpath -m "${1:?usage: ./start.sh FOLDER}")
cd "$(dirname "$0")"
export MONO_EVENTLOG_TYPE=local:$dir/EventLog
exec mono stubs/BizTalk/bin/Debug/net48/BizTalk.exe 002_BizTalkServer2020RuleEngine01/bin/Debug/net48/PurchaseOrderSystem.dll \
  POInPort="$dir/In" POAckPort="$dir/Ack" POOutPort="$dir/Out"
