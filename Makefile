SHELL = /bin/bash
SERVE = fastcgi-mono-server4 /applications=/:$(CURDIR)/src/ /socket=tcp:127.0.0.1:9000

all: src/Bin/FTWebControl.dll src/App_Data/Ledger.db src/SignOn.aspx

src/Bin/FTWebControl.dll: stubs/FTWebControl.cs
	mkdir -p src/Bin && mcs -target:library -r:System.Web -out:$@ $<

src/App_Data/Ledger.db: src/App_Data/Ledger.sql
	rm -f $@ && sqlite3 $@ < $<

src/SignOn.aspx: stubs/SignOn.aspx
	cp $< $@

tests/LedgerTests.dll: tests/LedgerTests.cs
	mcs -target:library -pkg:nunit -out:$@ $<

start: all
	nginx -p $(CURDIR)/ -c nginx.conf && trap 'kill $$(cat nginx.pid)' EXIT && $(SERVE)

test: all tests/LedgerTests.dll
	nginx -p $(CURDIR)/ -c nginx.conf
	$(SERVE) > mono.log 2>&1 & echo $$! > mono.pid; \
	for i in {1..60}; do (: < /dev/tcp/127.0.0.1/9000) 2> /dev/null && break; sleep 1; done; \
	nunit-console -nologo tests/LedgerTests.dll && node --test tests/; r=$$?; \
	kill $$(cat mono.pid) $$(cat nginx.pid); exit $$r

.PHONY: all start test
