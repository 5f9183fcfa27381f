# make test: builds the program and the tests, then runs the tests under mono (exit code = verdict).
# make start: builds, then starts the program under mono.
OUT       := src/bin/Debug/net48
TEST_OUT  := tests/PelbeBex.Tests/bin/Debug/net48
NUGET     := $(shell dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
XUNIT     := $(NUGET)/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
XVFB      := $(if $(DISPLAY),,xvfb-run -a)
# the winmm stand-in (stubs/winmm), beside the exe and beside the tests
WINMM     := $(OUT)/libwinmm.so $(TEST_OUT)/libwinmm.so

export MONO_IOMAP := all

.PHONY: build test start

build: $(WINMM)
	dotnet build src/PelbeBex.csproj
	dotnet build tests/PelbeBex.Tests/PelbeBex.Tests.csproj

$(WINMM): $(wildcard stubs/winmm/*.c stubs/winmm/*.h)
	mkdir -p $(@D)
	gcc -shared -fPIC -pthread -fvisibility=hidden -O2 -o $@ $(filter %.c,$^)

test: build
	timeout 1800 $(XVFB) mono $(XUNIT) $(TEST_OUT)/PelbeBex.Tests.dll -parallel none -noshadow

start: build
	cd $(OUT) && $(XVFB) mono PelbeBex.exe
