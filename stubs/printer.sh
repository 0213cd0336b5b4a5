#!/bin/sh
# 打印机的替身 (device stand-in): 启动 CUPS, 添加一个打印到 /dev/null 的队列并设为默认。以 root 运行。
pgrep -x cupsd >/dev/null || cupsd
until lpstat -r | grep -q "is running"; do sleep 1; done
lpadmin -p receipt -E -v file:///dev/null -m drv:///sample.drv/generic.ppd
lpadmin -d receipt
