/*
 * Replacement for the project's native mail library (loaded as "libcurl" by calrivioLogUtil):
 * its three exports, calrivio_init_curl, calrivio_cleanup_curl and calrivio_send_mail, hand the
 * SMTP work to Debian's libcurl. Built by Calrivio.csproj into the output folder as libcurl.so.
 */
#include <curl/curl.h>
#include <stdio.h>
#include <string.h>

int calrivio_init_curl(void)
{
    return (int)curl_global_init(CURL_GLOBAL_DEFAULT);
}

void calrivio_cleanup_curl(void)
{
    curl_global_cleanup();
}

/* Sends one mail with the given subject, body and attached files; returns 0 on success or
 * libcurl's error code. */
int calrivio_send_mail(const char *serverHost, int serverPort, const char *from, const char *password,
                       const char *to, const char *subject, const char *messageBody,
                       const char **attachmentFilepaths, int attachmentCount)
{
    char url[512], header[1024];
    struct curl_slist *rcpt = NULL, *headers = NULL;
    curl_mime *mime;
    curl_mimepart *part;
    CURLcode res;
    int i;
    CURL *curl = curl_easy_init();
    if (!curl)
        return (int)CURLE_FAILED_INIT;

    snprintf(url, sizeof(url), "smtp://%s:%d", serverHost, serverPort);
    curl_easy_setopt(curl, CURLOPT_URL, url);
    curl_easy_setopt(curl, CURLOPT_USERNAME, from);
    curl_easy_setopt(curl, CURLOPT_PASSWORD, password);
    curl_easy_setopt(curl, CURLOPT_USE_SSL, (long)CURLUSESSL_TRY);
    curl_easy_setopt(curl, CURLOPT_MAIL_FROM, from);
    rcpt = curl_slist_append(rcpt, to);
    curl_easy_setopt(curl, CURLOPT_MAIL_RCPT, rcpt);
    curl_easy_setopt(curl, CURLOPT_CONNECTTIMEOUT, 10L);

    snprintf(header, sizeof(header), "From: <%s>", from);
    headers = curl_slist_append(headers, header);
    snprintf(header, sizeof(header), "To: <%s>", to);
    headers = curl_slist_append(headers, header);
    snprintf(header, sizeof(header), "Subject: %s", subject);
    headers = curl_slist_append(headers, header);
    curl_easy_setopt(curl, CURLOPT_HTTPHEADER, headers);

    mime = curl_mime_init(curl);
    part = curl_mime_addpart(mime);
    curl_mime_data(part, messageBody, CURL_ZERO_TERMINATED);
    curl_mime_type(part, "text/plain; charset=utf-8");
    for (i = 0; i < attachmentCount; i++) {
        part = curl_mime_addpart(mime);
        curl_mime_filedata(part, attachmentFilepaths[i]);
        curl_mime_encoder(part, "base64");
    }
    curl_easy_setopt(curl, CURLOPT_MIMEPOST, mime);

    res = curl_easy_perform(curl);

    curl_slist_free_all(rcpt);
    curl_slist_free_all(headers);
    curl_mime_free(mime);
    curl_easy_cleanup(curl);
    return (int)res;
}
