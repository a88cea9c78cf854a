// Stand-in for the app's back end, which is not in the repo.
// Run: dotnet run --project stubs/Backend -- --urls http://127.0.0.1:5080
Galdelin.Backend.BackendApp.Create(args).Run();
