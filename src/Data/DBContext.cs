using SQLite;

namespace Secourisme.Data;

/// <summary>
/// The app's SQLite database (one file in the app's data folder): the personal contacts of
/// C005_Urg and BoutonAppel. Each table is created before its first use.
/// </summary>
public class DBContext
{
    private readonly SQLiteAsyncConnection database;

    public DBContext(string cheminBd)
    {
        database = new SQLiteAsyncConnection(cheminBd);
    }

    public async Task<List<T>> GetAllAsync<T>() where T : new()
    {
        await database.CreateTableAsync<T>();
        return await database.Table<T>().ToListAsync();
    }

    public async Task<int> AddItemAsync<T>(T item) where T : new()
    {
        await database.CreateTableAsync<T>();
        return await database.InsertAsync(item);
    }

    public async Task<int> DeleteItemAsync<T>(T item) where T : new()
    {
        await database.CreateTableAsync<T>();
        return await database.DeleteAsync(item);
    }
}
