-- The users of the methodic constructor's database: user_system is DataAccess.Enums.E_UserSystem (0 Publicator),
-- rights 1 is an administrator.
create table users (
    id serial primary key,
    user_system integer not null,
    login text not null,
    password text not null default '',
    rights integer not null default 0,
    unique (user_system, login)
);
