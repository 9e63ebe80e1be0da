# Serves a copy of the site, whose database the build makes from the schema, and compares LoadProjects.aspx's whole body
cd "$(dirname "$0")/.."
site=$(mktemp -d)
cp -r src/cyverio/. "$site"
db="$site/App_Data/cyverio.db"
rm -f "$db"
setsid make -s serve SITE="$site" >/dev/null 2>&1 & pid=$!
trap 'kill -- -$pid; rm -rf "$site"' EXIT
passed=0 failed=0
check() {
	for i in $(seq 60); do body=$(curl -sf http://localhost:8080/LoadProjects.aspx) && break; sleep 1; done
	if [ "$body" = "$1" ]; then passed=$((passed+1)); else failed=$((failed+1)); echo "FAIL: got $body"; fi
}
check "projectID=end&project=end&web=end&comment=end&order=end&visible=end&kraj=true"
sqlite3 "$db" "INSERT INTO GL_LoadProject VALUES (1,'Alpha','a.org','new',2,1),(2,'Beta','b.org','',1,0)"
check "projectID=1*2*end&project=Alpha*Beta*end&web=a.org*b.org*end&comment=new**end&order=2*1*end&visible=True*False*end&kraj=true"
sqlite3 "$db" "DELETE FROM GL_LoadProject; INSERT INTO GL_LoadProject VALUES (3,'R&D','a.org?p=1','5*',1,1)"
check "projectID=3*end&project=R%26D*end&web=a.org%3Fp%3D1*end&comment=5%2A*end&order=1*end&visible=True*end&kraj=true"
# a read that throws (a column is missing) must still close the reader, so the database stays writable
sqlite3 "$db" "ALTER TABLE GL_LoadProject RENAME Visible TO V"
curl -s http://localhost:8080/LoadProjects.aspx >/dev/null
if sqlite3 "$db" "DELETE FROM GL_LoadProject"; then passed=$((passed+1)); else failed=$((failed+1)); fi
echo "$passed passed, $failed failed"
[ $failed = 0 ]
