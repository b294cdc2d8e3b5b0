/*
 * Reply to sign-up: Ttl plus the server time and the code-sent time.
 */
namespace FarmApp.ViewModels.Accounts;

public class SignUpResponseModel
{
    public int Ttl { get; set; }
    public DateTime CurrentTime { get; set; }
    public DateTime CodeSentTime { get; set; }
}
