{"installed":{"client_id":"cliente-local.apps.invalid","client_secret":"segredo-local","redirect_uris":["http://127.0.0.1"]}}
