/*
 * Hashes a password and returns the salt through an out parameter. Verification needs both the
 * stored hash and the stored salt.
 */
namespace EvroTec.Hurt.Core.Contracts.Providers
{
    public interface IArgon2PasswordHasher
    {
        string HashPassword(string password, out string salt);
        bool VerifyPassword(string password, string storedHash, string storedSalt);
    }
}
