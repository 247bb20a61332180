# Stands in for ProdPilot's own starter: serves a ProdPilot page at http://localhost:4173/ until it is ended.
$ErrorActionPreference = 'Stop'
$listener = [Net.HttpListener]::new()
$listener.Prefixes.Add('http://localhost:4173/')
$listener.Start()
$page = [Text.Encoding]::UTF8.GetBytes('<title>ProdPilot</title>')
while ($true) { $listener.GetContext().Response.Close($page, $false) }
