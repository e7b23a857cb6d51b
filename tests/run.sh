#!/bin/bash
cd "$(dirname "$0")/.."
if [ "$(uname -m)" != x86_64 ]; then
    echo "SQLite has no native build for $(uname -m): the database can't open here; skipped"
    exit 0
fi
dotnet build src/ProjectPhase1 -nologo -v q > /dev/null || exit 1
site=$(mktemp -d)
cp -r src/ProjectPhase1/. $site
rm -f $site/App_Data/*.db $site/Content/images/store/*
port=$(python3 -c 'import socket; s = socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')
sh start.sh $site $port > $site/xsp.log 2>&1 &
trap "kill $!; rm -rf $site" EXIT
u=http://127.0.0.1:$port/Admin
for i in $(seq 60); do curl -s $u > /dev/null && break; sleep 1; done
pass=0
fail=0
t() {
    if "${@:2}" > /dev/null; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAILED: $1"; fi
}
has() { # has TEXT CURL-ARGS: the page holds TEXT
    curl -sfL -b $site/c -c $site/c "${@:2}" | grep -q -- "$1"
}
not() {
    ! "$@"
}
t "0 start opens the login form" has 'action="/Home/LogIn"' $u/../
t "3 add a user" has 'Successfully Added' -d Name=ann -d Email=ann@x -d Password=pw -d PhoneNo=1 $u/AddUser2
t "1 a wrong password" has 'Wrong user name or password' -d name=ann -d password=no $u/../Home/LogIn
t "1 an empty field" has 'Password is required' -d name=ann $u/../Home/LogIn
t "1 log in opens the admin home (2)" has 'href="/Admin/LogOut"' -d name=ann -d password=pw $u/../Home/LogIn
has '' -d Name=bob -d Email=bob@x $u/AddUser2
t "3 a repeated email" has 'User already Exists' -d Name=cid -d Email=bob@x $u/AddUser2
t "4 view all users" has '<td>bob</td><td>bob@x</td>' $u/ViewAllUsers
t "5 edit form" has 'value="ann"' $u/Edit/1
t "5 edit a user" has '<td>anna</td><td>9</td>' -d Id=1 -d Name=anna -d PhoneNo=9 $u/SaveEdit
t "6 delete a user" has 'anna' $u/Delete2/2
t "6 the user is gone" not has 'bob' $u/DeleteUser
t "12 FileManage" has 'File Manage' $u/FileManage
echo png > $site/pen.png
echo x > $site/pad.aspx
item() {
    has "$2" -F Name=$1 -F Quantity=3 -F Price=1.5 -F Category=office -F Img=@$site/${3-pen.png} $u/AddNew2
}
t "7 add an item" item pen 'Successfully Added'
item cup ''
t "7 the image is saved" test -f $site/Content/images/store/pen.png
t "7 not an image" item pad 'Only image files' pad.aspx
t "7 a repeated name" item pen 'Item already Exists'
t "8 view all items" has '<img src="/Content/images/store/pen.png"' $u/ViewAllItems
t "9 search a found id" has '1 pen 3 1.5 office' $u/Search2?Id=1
t "9 search an unknown id" has 'action="/Admin/Search2"' $u/Search2?Id=99
t "10 update form" has 'value="pen"' $u/UpdateItem2?id=1
t "10 update an item" has '<td>pencil</td><td>5</td><td>2.5</td><td>school</td>' -d ItemId=1 -d Name=pencil -d Quantity=5 -d Price=2.5 -d Category=school $u/SaveEdit2
t "11 delete an item" has 'pencil' $u/DeleteItem2?id=2
t "11 the item is gone" not has 'cup' $u/DeleteItem
t "11 an unknown id" has '<table>' $u/DeleteItem2?id=99
t "1 log out" has 'action="/Home/LogIn"' $u/LogOut
t "1 admin needs a log in" has 'action="/Home/LogIn"' $u/Index
echo "$pass passed, $fail failed"
[ $fail = 0 ]
