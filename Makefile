# Builds the OLE DB stand-in and the page into the folder ASP.NET loads, and the database if missing
BIN=src/cyverio/bin
SITE=src/cyverio
DB=$(SITE)/App_Data/cyverio.db

all: $(BIN)/cyverio.dll $(DB)

$(BIN)/OleDb.dll: stubs/OleDb.cs
	mkdir -p $(BIN)
	mcs -t:library -out:$@ -r:System.Data -r:Mono.Data.Sqlite $<

$(BIN)/cyverio.dll: src/cyverio/LoadProjects.cs $(BIN)/OleDb.dll
	mcs -t:library -out:$@ -r:System.Web -r:$(BIN)/OleDb.dll $<

$(DB):
	sqlite3 $@ < src/cyverio/App_Data/schema.sql

test: all
	bash tests/page.sh

# serves $(SITE) at http://localhost:8080/
serve: all
	fastcgi-mono-server4 /applications=/:$(SITE) /socket=tcp:127.0.0.1:9000 & nginx -c $(CURDIR)/nginx.conf
