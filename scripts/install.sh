#!/usr/bin/env bash
# Installs the Debian packages that the build, the tests and the start need:
# Mono with Windows Forms, Xvfb, a Japanese font, and espeak-ng and sox for the stand-in's speech.
set -e
export DEBIAN_FRONTEND=noninteractive
apt-get update
apt-get install -y --no-install-recommends mono-complete xvfb xauth espeak-ng sox fonts-ipafont-gothic
