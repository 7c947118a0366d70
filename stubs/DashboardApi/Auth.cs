// Part of the booking-server stand-in (DashboardApi): JWT sessions, the bearer checks every route goes through, and the token routes.
using System;
using System.Collections.Generic;
using System.Reflection;
using DashboardModels;
using JWT.Algorithms;
using JWT.Builder;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Controllers;
using Microsoft.AspNetCore.Mvc.Filters;
using Newtonsoft.Json;

namespace DashboardApi
{
    // The JSON held in a token's "data" claim, which the app decodes into its Session.
    public class Session
    {
        public bool Success { get; set; }
        public bool LockedOut { get; set; }
        public string SessionGuid { get; set; }
        public bool IsGuest { get; set; }
        public bool CanSeeProjects { get; set; }
        public int ClientId { get; set; }
        public int ClientContactId { get; set; }
        public string Email { get; set; }
    }

    public static class Tokens
    {
        private static readonly string secret = Guid.NewGuid().ToString("N") + Guid.NewGuid().ToString("N");

        // "auth" is the access token, "refresh" the refresh token; the claim "use" tells them apart.
        public static string Encode(Session session, string use, int minutes)
        {
            return new JwtBuilder()
                .WithAlgorithm(new HMACSHA256Algorithm())
                .WithSecret(secret)
                .AddClaim("iat", DateTimeOffset.UtcNow.ToUnixTimeSeconds())
                .AddClaim("exp", DateTimeOffset.UtcNow.AddMinutes(minutes).ToUnixTimeSeconds())
                .AddClaim("use", use)
                .AddClaim("jti", Guid.NewGuid().ToString("N"))
                .AddClaim("data", JsonConvert.SerializeObject(session))
                .Encode();
        }

        public static AuthResponse Issue(Session session, Settings settings)
        {
            return new AuthResponse
            {
                Auth = Encode(session, "auth", settings.AuthTokenMinutes),
                Refresh = Encode(session, "refresh", settings.RefreshTokenMinutes),
                Success = true
            };
        }

        // The session of a valid, unexpired "Bearer" token of the given use, else null.
        public static Session Read(string authorizationHeader, string use)
        {
            if (authorizationHeader == null || !authorizationHeader.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }
            try
            {
                var claims = new JwtBuilder()
                    .WithAlgorithm(new HMACSHA256Algorithm())
                    .WithSecret(secret)
                    .MustVerifySignature()
                    .Decode<IDictionary<string, object>>(authorizationHeader.Substring(7).Trim());
                if (!claims.TryGetValue("use", out var u) || (string)u != use)
                {
                    return null;
                }
                return JsonConvert.DeserializeObject<Session>((string)claims["data"]);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static Session For(Account account)
        {
            return new Session
            {
                Success = true,
                SessionGuid = Guid.NewGuid().ToString(),
                CanSeeProjects = account.CanSeeProjects,
                ClientId = account.Profile.ClientId,
                ClientContactId = account.Profile.ClientContactId,
                Email = account.Email
            };
        }
    }

    public enum AccessLevel
    {
        Open,   // no token needed
        Any,    // a guest's or a client's token
        Client  // a logged-in client's token; a guest's answers 403
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
    public class AccessAttribute : Attribute
    {
        public AccessLevel Level { get; }

        public AccessAttribute(AccessLevel level)
        {
            Level = level;
        }
    }

    // Base of the route controllers: checks the bearer (the refresh token, as the app sends it) and
    // runs each action alone against the state.
    public abstract class ApiController : Controller
    {
        protected readonly State State;
        protected Session Session;
        protected Account Account;
        private bool entered;

        protected ApiController(State state)
        {
            State = state;
        }

        public override void OnActionExecuting(ActionExecutingContext context)
        {
            var method = ((ControllerActionDescriptor)context.ActionDescriptor).MethodInfo;
            var level = (method.GetCustomAttribute<AccessAttribute>() ?? method.DeclaringType.GetCustomAttribute<AccessAttribute>())?.Level ?? AccessLevel.Any;
            if (level != AccessLevel.Open)
            {
                Session = Tokens.Read(Request.Headers.Authorization, "refresh");
                Account = Session == null || Session.IsGuest ? null : State.AccountByContact(Session.ClientContactId);
                if (Session == null || (!Session.IsGuest && Account == null))
                {
                    context.Result = StatusCode(401);
                    return;
                }
                if (level == AccessLevel.Client && Session.IsGuest)
                {
                    context.Result = StatusCode(403);
                    return;
                }
            }
            State.Gate.Wait();
            entered = true;
        }

        public override void OnActionExecuted(ActionExecutedContext context)
        {
            if (entered)
            {
                entered = false;
                State.Gate.Release();
            }
        }
    }

    [Access(AccessLevel.Open)]
    public class TokenController : ApiController
    {
        public TokenController(State state) : base(state)
        {
        }

        public AuthResponse Auth([FromBody] AuthRequest request)
        {
            var account = State.FindAccount(request?.Email);
            if (account == null)
            {
                State.Log($"Login {request?.Email}: unknown e-mail");
                return new AuthResponse { Success = false };
            }
            if (account.LockedOut)
            {
                State.Log($"Login {account.Email}: locked out");
                return new AuthResponse { Success = false, LockedOut = true };
            }
            if (account.Password != request.Password)
            {
                account.FailedLogins++;
                account.LockedOut = account.FailedLogins >= State.Settings.MaxFailedLogins;
                State.Log($"Login {account.Email}: wrong password" + (account.LockedOut ? ", now locked out" : ""));
                return new AuthResponse { Success = false, LockedOut = account.LockedOut };
            }
            account.FailedLogins = 0;
            State.Log($"Login {account.Email}: ok");
            return Tokens.Issue(Tokens.For(account), State.Settings);
        }

        public AuthResponse Guest()
        {
            return Tokens.Issue(new Session { Success = true, IsGuest = true, SessionGuid = Guid.NewGuid().ToString() }, State.Settings);
        }

        // Carries the access token (not the refresh token) and hands back a new refresh token. A failure
        // answers Success=false rather than 401, which the app would meet by calling refresh again.
        public AuthResponse Refresh()
        {
            string header = Request.Headers.Authorization;
            var session = Tokens.Read(header, "auth");
            var account = session == null || session.IsGuest ? null : State.AccountByContact(session.ClientContactId);
            if (session == null || (!session.IsGuest && (account == null || account.LockedOut)))
            {
                return new AuthResponse { Success = false };
            }
            return new AuthResponse
            {
                Auth = header.Substring(7).Trim(),
                Refresh = Tokens.Encode(session, "refresh", State.Settings.RefreshTokenMinutes),
                Success = true
            };
        }
    }
}
